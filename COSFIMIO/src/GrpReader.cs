/*
 * Reads a numeric table into one Data table added to DataSet. The header lines are taken by
 * GetLine(2). Each remaining line becomes a row holding its fields after the first as doubles,
 * with unparsable fields stored as 0.
 */
using System;

using DRARODOR.Data;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
   /// <summary>
    /// Grp.out을 읽기 위한 Reader 입니다.
    /// </summary>
    public class GrpReader : BaseReader
    {
        /// <summary>
        /// GrpReader 클래스의 생성자 입니다.
        /// </summary>
        /// <param name="filePath">Grp.out(결과파일)의 경로</param>
        public GrpReader(string filePath)
            : base(filePath)
        { }

        /// <summary>
        /// Grp.out 파일을 파싱하는 메서드 입니다.
        /// </summary>
        protected override void Parse()
        {
            ValiDateLines();
            string line = GetLine(2);
            string[] blocks = null;
            
            Data dataSet = new Data();
            int index=0;
            while (EntryPoint != Lines.Length)
            {
                line = GetLine();
                blocks = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                DataRow row = new DataRow();
                // Field 0 of each line is not stored, so row values start at field 1.
                for (int i = 1; i < blocks.Length; i++)
                {
                    double value;
                    if (double.TryParse(blocks[i], out value))
                        row.Add(value);
                    else
                        row.Add(0);
                }
                // Row keys follow line order from 0, so the table has one row per data line read.
                dataSet[index] = row;
                ++index;
            }
            DataSet.Add(dataSet);
        }
    }
}
