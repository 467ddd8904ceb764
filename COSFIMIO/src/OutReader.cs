/*
 * Runs BaseOutReader's parse first, then adds one more Data table to DataSet holding the rows that
 * follow the "( MODIFIER" line. Each of those lines becomes a row unless it contains "--". A row
 * holds the line's fields after the first as doubles, skipping "#" fields and storing unparsable
 * fields as 0. Any error in this part is rethrown as an Exception that names the file.
 */
using System;
using DRARODOR.Data;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    /// <summary>
    /// out.out 파일을 분석해주는 Reader 입니다.
    /// </summary>
    public class OutReader : BaseOutReader
    {
        private const string startKey = "START";
        private const string forecastStartKey = "OBSERVED";
        private const string forecastSummaryKey = "=";
        private const string modifierKey = "( MODIFIER";
       

        /// <summary>
        /// OutReader 클래스의 생성자입니다.
        /// </summary>
        /// <param name="filePath">Out.out 파일 경로</param>
        public OutReader(string filePath)
            : base(filePath)
        { }

        /// <summary>
        /// Out.out 파일을 파싱하는 메서드 입니다.
        /// </summary>
        protected override void Parse()
        {
            base.Parse();
            // A file under 10 lines is rejected after base parsing and before the MODIFIER search.
            if (Lines.Length < 10)
                throw new Exception("라인의 크기가 10줄 이하 입니다.");
            // Positions reading at the MODIFIER line. The rows parsed below come from the lines
            // after it.
            GetLine(modifierKey);
            this.DataSet.Add(DamRainfallDataParse());
        }

        /// <summary>
        /// Out.out 파일 중 댐 강우량을 분석하는 메서드 입니다.
        /// </summary>
        private Data DamRainfallDataParse()
        {
            Data dataSet = new Data();
            string line = null;

            string[] blocks = null;
            int tableIndex = 0;
            try
            {
                while (EntryPoint != Lines.Length)
                {
                    line = GetLine();
                    // Lines with "--" are separators. They are skipped and do not use up a row
                    // index.
                    if (line.IndexOf("--") == -1)
                    {
                        blocks = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        DataRow row = dataSet[tableIndex];
                        if (row == null)
                        {
                            row = new DataRow();
                        }
                        for (int i = 1; i < blocks.Length; i++)
                        {
                            // "#" fields are left out rather than stored as 0, so a row can be
                            // shorter than its line.
                            if (blocks[i] != "#")
                            {
                                double value;
                                if (double.TryParse(blocks[i], out value))
                                    row.Add(value);
                                else
                                    row.Add(0);
                            }

                        }
                        dataSet[tableIndex] = row;
                        ++tableIndex;
                    }
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure in a new message with the file name and the original message.
                // The original exception is not attached as the inner exception.
                throw new Exception(string.Format("{0}에 잘못된 데이터가 있습니다.\n{1}", Reader.FileName, ex.Message));
            }


            return dataSet;
        }

    }
}
