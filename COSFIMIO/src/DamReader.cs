/*
 * Reads a whitespace-separated table into one Data table added to DataSet, with one row for each
 * remaining line. The first four fields of each line are not kept. Every other field becomes a
 * double, and unparsable text is stored as 0.
 */
using System;
using DRARODOR.Data;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    /// <summary>
    /// Dam.Out 파일을 읽는 클래스 입니다.
    /// </summary>
    public class DamReader : BaseReader
    {
        /// <summary>
        /// DamReader 클래스의 생성자 입니다.
        /// </summary>
        /// <param name="filePath"></param>
        public DamReader(string filePath)
            : base(filePath)
        { }

        /// <summary>
        /// Dam.out 파일을 파싱하는 메서드 입니다.
        /// </summary>
        protected override void Parse()
        {
            ValiDateLines();
            string line = null;
            Data tbl = new Data();
            int index=0;
            while (EntryPoint != Lines.Length)
            {
                line = GetLine();
                string[] blocks = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                DataRow row = new DataRow();
                // Fields 0 to 3 are leading columns. A line with four or fewer fields still yields
                // an empty row.
                for (int i = 4; i < blocks.Length; i++)
                {
                    double value;
                    if (double.TryParse(blocks[i], out value))
                        row.Add(value);
                    else
                        row.Add(0);
                }
                // Rows are keyed by line order, starting from 0.
                tbl[index] = row;
                index++;
            }
            DataSet.Add(tbl);
        }
    }
}
