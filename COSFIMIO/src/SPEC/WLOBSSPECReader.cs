/*
 * Parses rows of a code and a name after the leading lines. GetName groups names by code, and the
 * indexer finds an entry by exact name, throwing ArgumentException when it is absent.
 */
using System;
using System.Collections.Generic;

namespace COSFIM.IO.SPEC
{
    public class WLOBSSPECReader : BaseSPECReader<WLOBSSPECData>
    {


        public WLOBSSPECReader(string filePath)
            : base(filePath)
        {
        }

        protected override void Parse()
        {
            this.ValiDateLines();

            string line = GetLine(3);

            while (this.EntryPoint != Lines.Length)
            {
                line = GetLine();

                string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                // Lines with fewer than two tokens are skipped; the first token must be an integer
                // or Int32.Parse throws.
                if (words.Length > 1)
                {
                    WLOBSSPECData data = new WLOBSSPECData();

                    data.Code = Int32.Parse(words[0]);
                    data.Name = words[1];
                    this.List.Add(data);
                }
            }
        }

        /// <summary>
        /// 내부 이름 획득을 반환함.
        /// </summary>
        /// <param name="damName">댐 이름</param>
        /// <param name="index">내부이름 중 인덱스, 구하지 못한경우 Exception</param>
        public string GetName(string damName, int index)
        {
            // Finds the first entry whose name contains damName, then returns the index-th name
            // among all entries sharing its code, in file order. With (10, XDam), (10, Y) and (20,
            // Z), GetName("XDam", 1) gives Y. An index past that group throws
            // ArgumentOutOfRangeException.
            int code = -1;

            foreach (WLOBSSPECData data in List)
            {
                // This is a substring test, so a damName that matches part of an earlier row's
                // name selects that row's code.
                if (data.Name.IndexOf(damName) > -1)
                {
                    code = data.Code;
                    break;
                }
            }

            if (code != -1)
            {
                List<string> nameList = new List<string>();
                foreach (WLOBSSPECData data in List)
                {
                    if (data.Code == code)
                        nameList.Add(data.Name);
                }

                return nameList[index];
            }
            else
            {
                throw new ArgumentException("지정 인덱스의 중권역이 존재하지 않습니다.");
            }
        }

        public WLOBSSPECData this[string name]
        {
            get
            {
                foreach (WLOBSSPECData data in List)
                {
                    if (data.Name == name)
                        return data;
                }
                throw new ArgumentException("지정한 이름을 올바른 수위국 이름이 아닙니다.");
            }
        }
    }
}
