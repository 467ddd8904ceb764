using System;
using System.Collections.Generic;
using DRARODOR.COSFIM;
using DRARODOR.Data;

namespace COSFIM.IO
{
    /// <summary>
    /// IN파일을 읽기 위한 Reader 입니다.
    /// </summary>
    public class INReader : BaseReader
    {
        private List<INData> list = new List<INData>();

        /// <summary>
        /// INReader의 생성자 입니다.
        /// </summary>
        /// <param name="filePath">평가시 생성한 IN파일의 파일 경로</param>
        public INReader(string filePath)
            : base(filePath)
        { }

        /// <summary>
        /// IN파일을 파싱하는 메서드 입니다.
        /// </summary>
        protected override void Parse()
        {
            this.ValiDateLines();
            // Stops one line before the end, so the last line of the file is never parsed.
            while (EntryPoint != Lines.Length - 1)
            {
                string line = GetLine();
                string[] blocks = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                INData data = new INData();
                data.SimpleDateTime = new SimpleDateTime();
                // blocks[0] must be at least 12 digits in the form yyyyMMddHHmm; for example
                // "202307150930" becomes July 15, 09:30.
                DateParse(blocks[0], data.SimpleDateTime);
                // Columns 1 and 4 are ignored.
                data.GenerationQ = double.Parse(blocks[2]);
                data.SpillQ1 = double.Parse(blocks[3]);
                data.WaterLevel = double.Parse(blocks[5]);
                data.TimeInterval = 0;
                list.Add(data);
            }
        }

        /// <summary>
        /// 파싱된 데이터 중 참조할 데이터의 시작위치를 반환 해주는 메서드입니다.
        /// </summary>
        /// <param name="currentDate">기준이 되는 날짜</param>
        /// <returns>해당 인덱스</returns>
        public int GetStartIndex(SimpleDateTime currentDate)
        {
            // Returns the first entry strictly later than currentDate. If there is no such entry,
            // or the list is empty, it returns 0, which is the same value as a match at the first
            // row.
            for (int i = 0; i < list.Count; i++)
            {
                INData item = list[i];
                if (item.SimpleDateTime.Date > currentDate.Date)
                    return i;
            }
            return 0;
        }

        /// <summary>
        /// 문자열에서 일자를 추출해서 SimpleDateTime에 입력하는 메서드 입니다.
        /// </summary>
        /// <param name="text">일자로 변경할 문자열</param>
        /// <param name="time">
        /// 계산한 값을 입력해줄 SimpleDateTime 개체
        /// </param>
        private void DateParse(string text, SimpleDateTime time)
        {
            time.Year = int.Parse(text.Substring(0, 4));
            time.Month = int.Parse(text.Substring(4, 2));
            time.Day = int.Parse(text.Substring(6, 2));
            // Hour is reset before AddHours so that the parsed hour is not added to an existing
            // hour. An hour of 24 therefore rolls over into the next day rather than throwing.
            time.Hour = 0;
            time.Date = time.Date.AddHours(int.Parse(text.Substring(8, 2)));
            time.Minute = int.Parse(text.Substring(10, 2));
        }


        /// <summary>
        /// 파싱된 데이터의 갯수를 반환합니다.
        /// </summary>
        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>
        /// 파싱된 INData를 반환합니다.
        /// </summary>
        /// <param name="index">반환 받을 INData의 위치</param>
        /// <returns>INData</returns>
        public INData this[int index]
        {
            get { return list[index]; }
        }
    }
}
