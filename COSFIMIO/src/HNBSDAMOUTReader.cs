using System;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    /// <summary>
    /// 발전지점유입량 통합모델 결과파일인 HNBSDAM.OUT을 읽는 클래스 입니다.
    /// </summary>
    public class HNBSDAMOutReader : BaseReader
    {
        /// <summary>
        /// HNBSDAMOutReader 클래스의 생성자 입니다.
        /// </summary>
        /// <param name="filePath">청평댐 유입량이 입력된 HNBDAM.OUT 파일경로</param>
        public HNBSDAMOutReader(string filePath) : base(filePath)
        { 
        }

        /// <summary>
        /// HNBSDAMOUT 파일을 파싱해주는 메서드 입니다.
        /// </summary>
        protected override void Parse()
        {
            ValiDateLines();
            // Each DataParse call consumes one UNIT…DAM block and adds one table per block.
            while (EntryPoint != Lines.Length)
            {
                DataParse();
            }
        }

        /// <summary>
        /// 유입량이 있는 블록을 파싱해주는 메서드 입니다.
        /// </summary>
        private void DataParse()
        {
            string startKey = "UNIT";
            string endKey = "DAM";
            string line;
            string[] blocks;
            Data tmpData = new Data(); //한줄단위로 읽은 데이터를 임시로 저장하는 Data DataSet입니다.
            int index = 0; //table의 인덱스

            line = GetLine(startKey);
            // Skips ahead four lines past the UNIT header before the first data line.
            line = GetLine(4); //3시간이니 4번째 줄부터 읽음

            for (; line.IndexOf(endKey) == -1; line = GetLine())
            {
                // Separator lines containing "--" are skipped, and they do not advance the row
                // index.
                if (line.IndexOf("--") == -1)
                {
                    blocks = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    DataRow row = tmpData[index];
                    if (row == null) row = new DataRow();
                    // Column 0 is the row label and is dropped. "#" placeholders are dropped
                    // entirely rather than stored as 0, so later columns shift left.
                    for (int i = 1; i < blocks.Length; i++)
                    {
                        if (blocks[i] != "#")
                        {
                            double result;
                            if (double.TryParse(blocks[i], out result))
                                row.Add(result);
                            else
                                row.Add(0);

                        }
                    }
                    tmpData[index] = row;
                    ++index;
                }

                // A block that runs to the end of the file with no DAM line still ends here and is
                // added.
                if (EntryPoint == Lines.Length)
                    break;

            }

            DataSet.Add(tmpData);

        }

    }
}
