/*
 * Keeps timed Parameter records and converts them to and from a line-based text layout. Parase
 * reads lines through ValiDate, which splits on spaces and tabs and moves a shared line cursor
 * forward, and ToString writes the same layout back with values rounded to two decimals.
 * GetParameter picks a record for a given time by scanning the list in order.
 */
using System;
using System.Collections.Generic;

using System.Text;

namespace COSFIMSimulator.Data
{
    public class ParameterList : List<Parameter>
    {
        public ParameterList()
        { }
        /// <param name="time"></param>
        /// <param name="parameter"></param>
        public ParameterList(DateTime time, double[][] parameter)
        {
            base.Add(new Parameter(time, parameter));
        }
        /// <param name="date"></param>
        /// <param name="parameter"></param>
        public void Add(DateTime date, double[][] parameter)
        {
            base.Add(new Parameter(date, parameter));
        }
        /// <param name="time"></param>
        public Parameter GetParameter(DateTime time)
        {
            // No records gives null and a single record is returned whatever its time.
            if (this.Count == 0)
                return null;
            else if (this.Count == 1)
                return this[0];

            TimeSpanData data = new TimeSpanData();

            for (int i = 0; i < this.Count; i++)
            {
                Parameter param = this[i];
                // The first record only fills the sentinel; Index stays 0, so record 0 is the
                // fallback when no later record qualifies.
                if (data.TimeSpan == double.MinValue)
                {
                    data.TimeSpan = (time - param.Time).TotalMinutes;
                }
                else
                {
                    double temp = (time - param.Time).TotalMinutes;
                    // Any later record strictly earlier than the requested time replaces the
                    // choice, so the last such record in list order wins. Example: records at
                    // 10:00, 11:00, 12:00 and time 11:30 give +30 at index 1 and -30 at index 2,
                    // so 11:00 is returned; an exact match gives 0 and is skipped.
                    if (temp > 0)
                    {
                        data.TimeSpan = temp;
                        data.Index = i;
                    }
                }
            }

            return this[data.Index];
        }
        /// <param name="fileData"></param>
        public void Parase(string[] fileData)
        {
            // Layout: a count line; then per record a header of time, row count, validity and
            // trace method, that many lines of 8 numbers, and one separator line.
            int start = 0;
            string[] data = ValiDate(fileData, ref start, 1);

            int count = int.Parse(data[0]);

            // Cleared only after the count is read, so the existing records are discarded before
            // the records are parsed.
            this.Clear();
            for (int i = 0; i < count; i++)
            {
                data = ValiDate(fileData, ref start, 4);
                DateTime time = DateTime.ParseExact(data[0], "yyyyMMddHHmm", null);

                double[][] doubleData = new double[int.Parse(data[1])][];

                int jj = 0;
                for (; jj < doubleData.Length; jj++)
                {
                    doubleData[jj] = new double[8];
                }

                // Rows start as zeros and are filled below through the Value getter, which exposes
                // this Parameter's own array.
                Parameter param = new Parameter(time, doubleData);
                param.ValidityRainfall = (COSFIM.Data.ValidityRainfall)int.Parse(data[2]);
                param.ChannelTraceMethod = (COSFIM.Data.ChannelTraceMethod)int.Parse(data[3]);
                for (int j = 0; j < doubleData.Length; j++)
                {
                    data = ValiDate(fileData, ref start, 8);
                    for (int k = 0; k < doubleData[j].Length; k++)
                    {
                        param.Value[j][k] = double.Parse(data[k]);
                    }
                }
                base.Add(param);
                // Skips the separator line that ToString writes after each record.
                start++;
            }
        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(Count.ToString());
            foreach (Parameter param in this)
            {
                builder.Append(param.Time.ToString("yyyyMMddHHmm"));
                builder.Append(" ");
                // Enums are written as their integer values, which Parase casts back.
                builder.AppendFormat("{0} {1} {2}", param.Value.Length, (int)param.ValidityRainfall, (int)param.ChannelTraceMethod);
                builder.AppendLine();
                foreach (double[] inner in param.Value)
                {
                    for (int i = 0; i < inner.Length; i++)
                    {
                        builder.Append(inner[i].ToString("0.00"));
                        // A space is written after columns 0 to 6 only, which matches the 8-column
                        // rows.
                        if (i < 7)
                            builder.Append(" ");
                    }
                    builder.AppendLine();
                }
                builder.AppendLine();
            }
            return builder.ToString();
        }
        #region Private Methods
        /// <summary>
        /// Returns the tokens of line index and advances index by one when at least count tokens
        /// are present; count 0 accepts any length.
        /// </summary>
        private string[] ValiDate(string[] fileData, ref int index, int count)
        {
            string[] data = null;
            try
            {
                data = fileData[index].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if ((count != 0) && (data.Length < count))
                    throw new Exception(string.Format("{0} 개의 데이터가 부족 합니다.", (count - data.Length)));
                index++;
            }
            catch (Exception ex)
            {
                // Errors are only traced: on a short line the tokens are still returned but index
                // is not advanced, and an index past the end returns null.
                System.Diagnostics.Trace.WriteLine(ex.Message + Environment.NewLine, "BaseOptionData - ValiDate");
            }
            return data;
        }
        #endregion
        #region Indexers
        /// <summary>
        /// Hides the list setter when accessed through a ParameterList reference; a
        /// List&lt;Parameter&gt; reference can still assign.
        /// </summary>
        new public Parameter this[int index]
        {
            get
            {
                return base[index];
            }
        }
        #endregion
        #region Nested Classes
        private class TimeSpanData
        {
            /// <summary>
            /// MinValue marks that no record has been examined yet.
            /// </summary>
            double timeSpan = double.MinValue;
            int index = 0;

            public double TimeSpan
            {
                get
                {
                    return timeSpan;
                }
                set
                {
                    timeSpan = value;
                }
            }
            public int Index
            {
                get
                {
                    return index;
                }
                set
                {
                    index = value;
                }
            }
        }
        #endregion
    }
}
