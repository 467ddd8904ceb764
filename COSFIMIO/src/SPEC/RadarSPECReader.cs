using System;
using System.Collections.Generic;
using System.Linq;

namespace COSFIM.IO.SPEC
{
    /// <summary>
    /// Radar.SPEC 파일을 읽는 클래스 입니다.
    /// </summary>
    public class RadarSPECReader : BaseSPECReader<RadarSPECData>
    {
        /// <summary>
        /// RadarSPECReader 클래스의 생성자 입니다.
        /// </summary>
        /// <param name="filePath">Radar.SPEC 파일의 경로</param>
        public RadarSPECReader(string filePath)
           : base(filePath)
        { }

        /// <summary>
        /// Radar.SPEC 파일을 파싱해주는 메서드입니다.
        /// </summary>
        protected override void Parse()
        {
            ValiDateLines();
            // Skips the first three lines as the header.
            string line = GetLine(3);


            while (EntryPoint != Lines.Length)
            {
                line = GetLine();
                // Each line needs at least three tokens: the file code, a comma list of sub-basin
                // numbers, and a comma list of DB codes.
                string[] blocks = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                RadarSPECData list = new RadarSPECData();
                list.FileCode = blocks[0];
                string[] numbers = blocks[1].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string item in numbers)
                {
                    // A non-integer number throws FormatException and aborts the whole parse.
                    list.Numbers.Add(int.Parse(item));
                }

                string[] codes = blocks[2].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string item in codes)
                {
                    // Position i here pairs with position i in Numbers; GetDBCode relies on that
                    // pairing.
                    list.DBCodes.Add(item);
                }

                // Because RadarSPECData is a struct, a copy is stored. Its lists are already
                // created at this point, so the copy shares the same List instances.
                this.List.Add(list);
            }
        }

        /// <summary>
        /// 지정된 파일코드에 속하는 댐들의 소유역 번호를 배열로 반환합니다.
        /// </summary>
        /// <param name="fileCode">파일코드</param>
        /// <returns>(int[]) 소유역 번호 배열</returns>
        public int[] GetNumbers(string fileCode)
        {
            // The first entry with the matching code wins, so duplicate codes are shadowed.
            foreach (RadarSPECData list in this)
            {
                if (list.FileCode == fileCode)
                    return list.Numbers.ToArray();
            }
            throw new Exception("지정 파일코드를 갇는 댐이 존재하지 않습니다.");
        }

        /// <summary>
        /// 지정된 파일코드에 속하는 댐들의 DBCode를 문자열 배열로 반환합니다.
        /// </summary>
        /// <param name="fileCode">파일코드</param>
        /// <returns>(string[]) DBCode 문자열 배열</returns>
        public string[] GetCodes(string fileCode)
        {
            foreach (RadarSPECData list in this)
            {
                if (list.FileCode == fileCode)
                    return list.DBCodes.ToArray();
            }
            throw new Exception("지정 파일코드를 갇는 댐이 존재하지 않습니다.");
        }

        /// <summary>
        /// 해당 FileCode의 RadarSPECData를 반환합니다.
        /// (FileCode가 없을 경우에는 null을 반환합니다.)
        /// </summary>
        public RadarSPECData? this[string fileCode]
        {
            get
            {
                foreach (RadarSPECData item in List)
                {
                    if (item.FileCode == fileCode)
                    {
                        return item;
                    }
                }
                // Unlike GetNumbers and GetCodes, this indexer returns null instead of throwing
                // when the code is missing.
                return null;
            }
        }
    }

    /// <summary>
    /// Radar.SPEC 파일을 표현하는 클래스 입니다.
    /// </summary>
    public struct RadarSPECData
    {
        /// <summary>
        /// 파일 코드
        /// </summary>
        public string FileCode;

        /// <summary>
        /// Created lazily, which gives a default struct a usable empty list. On a struct that is
        /// not stored in a variable, the list created this way would be lost.
        /// </summary>
        private List<int> numbers;
        /// <summary>
        /// 소유역 번호
        /// </summary>
        public List<int> Numbers
        {
            get
            {
                if(numbers==null)
                    numbers = new List<int>();

                return numbers;
            }
        }

        private List<string> codes;
        /// <summary>
        /// DB Code
        /// </summary>
        public List<string> DBCodes
        {
            get
            {
                if(codes==null)
                   codes = new List<string>();

                return codes;
            }
        }

        /// <summary>
        /// 소유역번호를 이용해서 해당 소유역번호에 대한 DBCode를 반환합니다.
        /// </summary>
        /// <param name="number">소유역 번호</param>
        /// <returns>소유역 번호에 대한 DBCode</returns>
        public string GetDBCode(int number)
        {
            // Assumes DBCodes is at least as long as Numbers, or the lookup at DBCodes[i] throws.
            for (int i = 0; i < Numbers.Count; i++)
            {
                if (Numbers[i] == number)
                {
                    return DBCodes[i];
                }
            }
            throw new ArgumentException("지정한 소유역의 번호가 존재하지 않습니다.");
        }
    }
}
