/*
 * Parses a file of repeated subbasin blocks into GsbData summaries and numeric tables. Parse
 * positions the cursor and calls DataParse until the last line. Each DataParse call reads one
 * header line through GsbDataParse, which adds a summary to DataList. It then reads the following
 * rows into a new Data, which Parse adds to DataSet. The two collections therefore grow in step,
 * one entry per block.
 */
using System;
using System.Collections.Generic;
using DRARODOR;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    public class GsbReader : BaseReader
    {
        private const int NullValue = -999;

        private List<GsbData> list = new List<GsbData>();

        public GsbReader(string filePath) : base(filePath) { }

        protected override void Parse()
        {
            ValiDateLines();

            GetLine(2);
            while (EntryPoint != Lines.Length)
                DataSet.Add(DataParse());
        }

        /// <summary>
        /// A block ends at the next line containing "SUBBASIN" or at the end of the lines. Each row
        /// drops its first token and stores the rest as doubles, with 0 for text that doesn't
        /// parse.
        /// </summary>
        private Data DataParse()
        {
            string line = null;
            string[] arr = null;
            Data d = new Data();
            int rowIndex = 0;

            GsbDataParse(GetLine());
            line = GetLine(2);
            while (line.IndexOf("SUBBASIN") == -1)
            {
                arr = line.Split(new char[] { ' ', '\t' }
                    , StringSplitOptions.RemoveEmptyEntries);

                // Reuses the row already at this index when the Data has one, otherwise starts a
                // new row.
                DataRow dr = d[rowIndex];
                if (dr == null)
                    dr = new DataRow();

                for (int i = 1; i < arr.Length; i++)
                {
                    double val;
                    if (Double.TryParse(arr[i], out val))
                        dr.Add(val);
                    else
                        dr.Add(0);
                }

                d[rowIndex] = dr;
                rowIndex++;

                if (EntryPoint == Lines.Length)
                    return d;

                line = GetLine();
            }

            // Steps the cursor back onto the "SUBBASIN" line so the next DataParse call reads it
            // as its header.
            EntryPointMove(-1);
            return d;
        }

        /// <summary>
        /// The name is the trimmed text between the first '(' and the first ')'. If the line lacks
        /// "지배", Substring(-1) throws ArgumentOutOfRangeException.
        /// </summary>
        private void GsbDataParse(string line)
        {
            GsbData gsbData = new GsbData();
            int strIndex = line.IndexOf("(") + 1;
            string temp = line.Substring(line.IndexOf("지배"));

            string[] arr = temp.Split(new char[] { ' ', '\t' }
                , StringSplitOptions.RemoveEmptyEntries);

            gsbData.Name = line.Substring(strIndex, line.IndexOf(')') - strIndex).Trim();
            // The four values sit at tokens 2, 5, 8 and 11 of the text from "지배" onward.
            // Unparsable values become -999 through TryParse.
            gsbData.Area = TryParse(arr[2]);
            gsbData.Total = TryParse(arr[5]);
            gsbData.DirectContact = TryParse(arr[8]);
            gsbData.Rate = TryParse(arr[11]);
            list.Add(gsbData);
        }

        /// <summary>
        /// Returns NullValue (-999) rather than throwing, so a missing figure is recorded as -999.
        /// </summary>
        private double TryParse(string text)
        {
            double val;
            if (Double.TryParse(text, out val))
                return val;
            return NullValue;
        }

        public List<GsbData> DataList
        {
            get { return list; }
        }
    }

    /// <summary>
    /// Because this is a struct, items read from DataList are copies, and setting their properties
    /// does not change the stored entries.
    /// </summary>
    public struct GsbData
    {
        #region ### 멤버 변수 선언 ###

        private string name;

        private double 지배면적;
        private double 총강우유출;
        private double 직접유출;
        private double 유출율;

        #endregion

        #region ### 멤버 속성 정의 ###

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public double Area
        {
            get { return 지배면적; }
            set { 지배면적 = value; }
        }

        public double Total
        {
            get { return 총강우유출; }
            set { 총강우유출 = value; }
        }

        public double DirectContact
        {
            get { return 직접유출; }
            set { 직접유출 = value; }
        }

        public double Rate
        {
            get { return 유출율; }
            set { 유출율 = value; }
        }

        #endregion
    }
}
