using System;
using System.Collections.Generic;
using DRARODOR.IO;

namespace FLDWAV.IO
{
    /// <summary>
    /// SPEC 파일을 읽는 리더입니다.
    /// </summary>
    public class SpecReader : List<WaterSystem>
    {
        /// <summary>
        /// The first three lines are a header and are skipped.
        /// </summary>
        private const int START_LINE = 3;

        /// <summary>
        /// 파일경로를 이용하여 <see cref="SpecReader"/> 인스턴스를 초기화합니다.
        /// </summary>
        /// <param name="filePath">읽어 올 파일경로입니다.</param>
        public SpecReader(string filePath)
        {
            // The whole file is read before parsing; a malformed line throws and no reader is
            // returned.
            this.Parse(StreamReader.Open(filePath).ReadLines());
        }
        private void Parse(string[] lines)
        {
            for (int i = START_LINE; i < lines.Length; i++)
            {
                string line = lines[i];
                if (!string.IsNullOrEmpty(line.Trim()))
                {
                    // Fields are separated by any run of spaces or tabs, so column alignment does
                    // not matter.
                    string[] s = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                    // Each non-blank line needs at least five fields: name, integer code, parent
                    // file code, file code and integer count.
                    WaterSystem item = default(WaterSystem);
                    item.Name = s[0];
                    item.Code = int.Parse(s[1]);
                    item.ParentFileCode = s[2];
                    item.FileCode = s[3];
                    item.KrchtCount = int.Parse(s[4]);
                    this.Add(item);
                }
            }
        }
        /// <summary>
        /// 지정한 이름이 수계 이름인지 확인합니다.
        /// </summary>
        /// <param name="name">확인할 수계 이름입니다.</param>
        /// <returns>수계 이름이면 true 반환, 아니면 false 반환.</returns>
        public bool IsWaterSystem(string name)
        {
            // Comparison is exact and case-sensitive; the first match ends the search.
            foreach (WaterSystem item in this)
            {
                if (item.Name == name)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
