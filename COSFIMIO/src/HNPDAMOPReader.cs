/*
 * Reads a numeric table into one Data table added to DataSet. The header is taken by GetLine(5),
 * and the first two fields of each data line are dropped. A file with fewer than five lines adds
 * no table at all.
 */
using System;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    /// <summary>
    /// OP.OUT 파일을 읽기 위한 Reader 입니다.
    /// </summary>
    public class HNPDAMOPReader : BaseReader
    {
        /// <summary>
        /// HNPDAMOPReader 클래스의 생성자입니다.
        /// </summary>
        /// <param name="filePath">OP.OUT의 파일경로</param>
        public HNPDAMOPReader(string filePath): base(filePath)
        { }

        /// <summary>
        /// 파일을 파싱해주는 메서드 입니다.
        /// </summary>
        protected override void Parse()
        {
            ValiDateLines();

            // Guards the header read below. With under five lines the method returns before
            // DataSet.Add, so callers get no entry from this file.
            if (Lines.Length < 5)
                return;

            string line = GetLine(5);
            Data dataSet = new Data();
            int index = 0;

            // Stopping at Lines.Length - 1 leaves the final line unread, so it never becomes a
            // row.
            while (EntryPoint != Lines.Length - 1)
            {
                line = GetLine();
                string[] blocks = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                DataRow row = new DataRow();
                // Fields 0 and 1 are not kept, and unparsable fields become 0d.
                for (int i = 2; i < blocks.Length; i++)
                {
                    double value;
                    if (double.TryParse(blocks[i], out value))
                        row.Add(value);
                    else
                        row.Add(0d);
                }
                dataSet[index] = row;
                index++;

            }
            DataSet.Add(dataSet);
        }
    }
}
