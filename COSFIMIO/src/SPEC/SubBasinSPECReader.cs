using System;
using System.Collections.Generic;

namespace COSFIM.IO.SPEC
{
    /// <summary>
    /// SubBasin.SPEC 파일을 읽는 클래스 입니다.
    /// </summary>
    public class SubBasinSPECReader : BaseSPECReader<SubBasinSPECData>
    {
        /// <summary>
        /// SubBasinSPECReader 클래스의 생성자 입니다.
        /// </summary>
        /// <param name="filePath">SubBasin.SPEC 파일의 경로</param>
        public SubBasinSPECReader(string filePath)
           : base(filePath)
        { }

        /// <summary>
        /// SubBasin.SPEC 파일을 파싱해주는 메서드입니다.
        /// </summary>
        protected override void Parse()
        {
            ValiDateLines();
            // Skips the first three lines.
            string line = GetLine(3);
            string[] blocks;
            int index = 3;
            while (EntryPoint != Lines.Length)
            {
                line = GetLine();
                blocks = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                SubBasinSPECData data = new SubBasinSPECData();
                data.WaterSystem= int.Parse(blocks[0]);
                data.Name=blocks[1];
                // Both the water system and the code must be integers, or the parse throws.
                data.Code=int.Parse(blocks[2]);
                List.Add(data);
                index++;
            }
        }

        /// <summary>
        /// 유역코드에 해당하는 SubBasin의 갯수를 구합니다.
        /// </summary>
        /// <param name="waterSystemCode">유역코드</param>
        /// <returns>int</returns>
        public int GetSubBasinCount(int waterSystemCode)
        {
            int count = 0;
            foreach (SubBasinSPECData item in this)
            {
                if (item.WaterSystem == waterSystemCode)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 유역코드에 해당하는 SubBasin의 이름을 구합니다.
        /// </summary>
        /// <param name="waterSystemCode">유역코드</param>
        /// <param name="index">해당 유역 내 SubBasin의 위치</param>
        /// <returns>string</returns>
        public string GetName(int waterSystemCode, int index)
        {
            // The index counts only entries in the given water system, in file order; an index out
            // of range throws.
            List<string> list = new List<string>();
            foreach (SubBasinSPECData item in this)
            {
                if (item.WaterSystem == waterSystemCode)
                {
                    list.Add(item.Name);
                }
            }
            return list[index];
        }

        /// <summary>
        /// 유역에 대한 데이터
        /// </summary>
        /// <param name="name">유역 이름</param>
        /// <returns></returns>
        public SubBasinSPECData this[string name]
        {
            get
            {
                // The first match by exact, case-sensitive name is returned.
                foreach (SubBasinSPECData item in List)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }
                throw new ArgumentException("지정한 이름을 올바른 SubBasin 이름이 아닙니다.");
            }
        }

    }
}
