/*
 * Reads a text output file made of repeated star-banner blocks into one shared Data table,
 * DataSet[0]. Parse loads all lines, adds an empty table, then calls DataParse until the read
 * position EntryPoint reaches the end of Lines, storing the grown table back through this[0]. Each
 * block's numbers are split into triples, one triple per row. Later lines of the same block append
 * their triples to those same rows.
 */
using System;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    /// <summary>
    /// CHA_Q.OUT을 읽기 위한 Reader 입니다.
    /// </summary>
    public class CHA_QReader : BaseReader
    {
        /// <summary>
        /// A line containing this text ends the current block.
        /// </summary>
        private const string EndKey = "--";

        /// <summary>
        /// CHA_QReader 클래스의 생성자입니다.
        /// </summary>
        /// <param name="filePath">CHA_Q.Out 경로</param>
        public CHA_QReader(string filePath)
            : base(filePath)
        { }

        /// <summary>
        /// CHA_Q.out파일을 파싱해주는 메서드 입니다.
        /// </summary>
        protected override void Parse()
        {
            Lines = Reader.ReadLines();
            Data global = new Data();
            DataSet.Add(global);

            // EntryPoint is the read cursor into Lines. DataParse returns as soon as it reaches
            // the end, so this loop stops there.
            while (EntryPoint != Lines.Length)
            {
                this[0] = DataParse();
            }

        }

        /// <summary>
        /// 한 블록의 데이터를 파싱하여 힙니다.
        /// </summary>
        /// <returns>파싱된 데이터</returns>
        private Data DataParse()
        {
            Data dataSet = this[0];
            string line = null;
            string[] blocks = null;
            // New rows start after those already stored, so blocks stack downward. c keeps this
            // start so that each line of the block can restart at it.
            int index = this[0].Count;
            int c = index;

            GetLine("********************************************");
            GetLine(2);
            line = GetLine();
            if (EntryPoint == Lines.Length)
                return dataSet;

            if (line.IndexOf("**") != -1)
            {
                line = GetLine();
            }

            // The first 8 characters of the line are a label column and are dropped before the
            // numbers are split.
            line = ValiDateLine(line.Substring(8));

            if (!string.IsNullOrEmpty(line))
            {

                while (line.IndexOf(EndKey) == -1)
                {
                    blocks = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        DataRow row = dataSet[index];
                        if (row == null) row = new DataRow();
                        // Every third value closes the current row and moves on to the next one.
                        // For example, values 1 2 3 4 5 6 fill row c with 1,2,3 and row c+1 with
                        // 4,5,6.
                        if (i != 0 && i % 3 == 0)
                        {
                            dataSet[index] = row;
                            index++;
                            row = dataSet[index];
                            if (row == null) row = new DataRow();
                        }
                        double value;
                        if (double.TryParse(blocks[i], out value))
                        {
                            // NaN is stored as 999 and unparsable text as 0, so each column
                            // position still receives a value.
                            if (double.IsNaN(value))
                                row.Add(999d);
                            else
                                row.Add(value);
                        }
                        else
                            row.Add(0d);

                        dataSet[index] = row;
                    }

                    line = GetLine();
                    if (EntryPoint == Lines.Length)
                        return dataSet;

                    line = ValiDateLine(line.Substring(8));
                    index = c;
                }

            }

            return dataSet;
        }

    }
}
