/*
 * Reads a numeric table into one Data table added to DataSet. After the header taken by
 * GetLine(3), each line except the last becomes a row. A row holds the line's fields from the
 * third onward as doubles, with unparsable fields stored as 0.
 */
using System;
using DRARODOR.COSFIM;
using DRARODOR.Data;

namespace COSFIM.IO
{
    /// <summary>
    /// Hn**.out 파일을 읽기 위한 Reader 입니다.
    /// </summary>
    public class HnOuReader : BaseReader
    {
        /// <summary>
        /// HnOuReader 클래스의 생성자 입니다.
        /// </summary>
        /// <param name="filePath">Hn**.out 파일의 경로</param>
        public HnOuReader(string filePath) : base(filePath) { }

        /// <summary>
        /// Hn**.out 파일을 파싱하는 메서드입니다.
        /// </summary>
        protected override void Parse()
        {
            this.ValiDateLines();
            string line = GetLine(3);
        
            Data dataSet = new Data();
            int index = 0;
            // The loop ends one line early, so the file's final line is never parsed.
            while (EntryPoint != Lines.Length-1)
            {
                line = GetLine();
                string[] blocks = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                DataRow row = new DataRow();
                // Fields 0 and 1 are leading columns and are not stored.
                for (int i = 2; i < blocks.Length; i++)
                {
                    double value;
                    if (double.TryParse(blocks[i], out value))
                        row.Add(value);
                    else
                        row.Add(0);
                }
                // Rows are keyed 0, 1, 2 and so on in line order.
                dataSet[index] = row;
                index++;
            }

            DataSet.Add(dataSet);
        }
    }
}
