/*
 * Reads a model output file after the line containing "MEAN-" and the next line containing "(
 * MODIFIER". Every later line without "--" is parsed into numbers. A "|" token splits each line's
 * values into a leading part, stored in one Data, and a trailing part, stored in a second Data.
 * Both are added to DataSet, the leading-part table first.
 */
using System;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    public class HnOutReader : BaseOutReader
    {
        private const string startKey = "START";
        private const string forecastStartKey = "OBSERVED";
        private const string forecastSummaryKey = "===";
        private const string modifierKey = "( MODIFIER";

        public HnOutReader(string filePath) : base(filePath) { }

        protected override void Parse()
        {
            base.Parse();

            // Files with fewer than 10 nonblank lines are rejected before any search.
            if (Lines.Length < 10)
                throw new Exception("라인의 크기가 10줄 이하 입니다.");

            // The order matters: the "( MODIFIER" search starts after the "MEAN-" line.
            GetLine("MEAN-");
            GetLine(modifierKey);
            DamRainfallDataParse();
        }

        /// <summary>
        /// The first token of each line is skipped and "#" tokens are ignored. Example: "A 1 2 | 3
        /// # 4" stores [1, 2] in d and [3, 4] in averageData at the same row index. A line without
        /// "|" puts all its values in averageData and leaves that row of d unset.
        /// </summary>
        private void DamRainfallDataParse()
        {
            Data averageData = new Data();

            string line = null;
            string[] arr = null;
            Data m = new Data();
            Data d = new Data();
            int rowIndex = 0;

            try
            {
                while (EntryPoint != Lines.Length)
                {
                    line = GetLine();
                    if (line.IndexOf("--") == -1)
                    {
                        arr = line.Split(new char[] { ' ', '\t' }
                            , StringSplitOptions.RemoveEmptyEntries);

                        DataRow dr = m[rowIndex];
                        if (dr == null)
                            dr = new DataRow();

                        for (int i = 1; i < arr.Length; i++)
                        {
                            // Each "|" stores the values gathered so far as row rowIndex of d.
                            // With several bars, later parts overwrite the same row of d.
                            if (arr[i] == "|")
                            {
                                d[rowIndex] = dr;
                                dr = new DataRow();
                            }
                            else if (arr[i] == "#")
                                continue;
                            else
                            {
                                double val;
                                if (Double.TryParse(arr[i], out val))
                                    dr.Add(val);
                                else
                                    dr.Add(0);
                            }
                        }
                        // The part after the last "|" (or the whole line) becomes the row at this
                        // index in averageData.
                        averageData[rowIndex] = dr;
                        rowIndex++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any parsing failure is rethrown with the reader's file name and the original
                // message.
                throw new Exception(String.Format("{0}에 잘못된 데이터가 있습니다.\n{1}", Reader.FileName, ex.Message));
            }

            DataSet.Add(d);
            DataSet.Add(averageData);
        }
    }
}
