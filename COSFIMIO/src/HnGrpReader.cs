/*
 * Reads lines whose values are divided by a "|" field into two Data tables, added to DataSet in
 * order. Values before the bar go to inData and values after it go to outData, both at the same
 * row index. The header is taken by GetLine(2), the first field of each line is skipped, and
 * unparsable fields become 0.
 */
using System;
using DRARODOR.COSFIM;
using DRARODOR.Data;

namespace COSFIM.IO
{
    /// <summary>
    /// HnGrp.Out 파일을 읽는 클래스 입니다.
    /// </summary>
    public class HnGrpReader : BaseReader
    {
        /// <summary>
        /// HnGrpReader 클래스의 생성자 입니다.
        /// </summary>
        /// <param name="filePath"></param>
        public HnGrpReader(string filePath)
            : base(filePath)
        { }

        /// <summary>
        /// HnGrp.out 파일을 파싱해주는 메서드입니다.
        /// </summary>
        protected override void Parse()
        {
            ValiDateLines();
            string line = GetLine(2);
            string[] blocks = null;

            Data inData = new Data();
            Data outData = new Data();

            int tableIndex=0;
            while (EntryPoint != Lines.Length)
            {
                line = GetLine();
                blocks = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                DataRow row = new DataRow();

                // For a line "x 1 2 | 3 4", inData receives the row 1,2 and outData receives the
                // row 3,4 at the same index.
                for (int i = 1; i < blocks.Length; i++)
                {
                    // When a line has more than one bar, each later bar overwrites the inData row
                    // with only the part just before it.
                    if (blocks[i] == "|")
                    {
                        inData[tableIndex] = row;
                        row = new DataRow();

                    }
                    else
                    {
                        double value;
                        if (double.TryParse(blocks[i], out value))
                            row.Add(value);
                        else
                            row.Add(0d);
                    }
                }
                // Whatever follows the last bar goes to outData. When the line has no bar, the
                // whole line goes there.
                outData[tableIndex] = row;
                tableIndex++;
            }

            DataSet.Add(inData);
            DataSet.Add(outData);

        }
    }
}
