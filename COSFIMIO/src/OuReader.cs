/*
 * Reads a numeric table into one Data table added to DataSet. After the header taken by
 * GetLine(3), each line except the last becomes a row. A row holds the line's fields from the
 * sixth onward as doubles, with unparsable text stored as 0.
 */
using System;
using DRARODOR.COSFIM;
using DRARODOR.Data;

namespace COSFIM.IO
{
    /// <summary>
    /// Ou.out을 읽기 위한 Reader 입니다.
    /// </summary>
    public class OuReader : BaseReader
    {
        /// <summary>
        /// OuReader 클래스의 생성자 입니다.
        /// </summary>
        /// <param name="filePath">Ou.out(결과파일)의 경로</param>
        public OuReader(string filePath)
            : base(filePath)
        { }

        /// <summary>
        /// Ou.out 파일을 파싱하는 메서드 입니다.
        /// </summary>
        protected override void Parse()
        {
            ValiDateLines();
            string line = GetLine(3);

            
            Data dataSet = new Data();
            int index = 0;
            // Stops one line short of the end, leaving the final line out of the table.
            while (EntryPoint != Lines.Length - 1)
            {
                line = GetLine();
                string[] blocks = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                DataRow row = new DataRow();
                // Fields 0 to 4 are dropped. A line with five or fewer fields still gets an empty
                // row at its index.
                for (int i = 5; i < blocks.Length; i++)
                {
                    double value;
                    if (double.TryParse(blocks[i], out value))
                        row.Add(value);
                    else
                        row.Add(0);
                }
                dataSet[index] = row;
                index++;

            }
            DataSet.Add(dataSet);
        }
    }
}
