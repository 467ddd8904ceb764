/*
 * Parses BASIN.SPEC into one BasinSPECData per row after the leading lines and offers lookups over
 * them. Each row is split on whitespace into at least ten columns, three of which are
 * comma-separated lists, with an optional eleventh list. The lookups scan rows in file order and
 * take the first match: GetFileCode by Code, the indexer by Name and GetName by WaterSystemCode.
 * The first two throw ArgumentException when nothing matches; GetName returns null.
 */
using System;
using System.Collections.Generic;

namespace COSFIM.IO.SPEC
{
    public class BasinSPECReader : BaseSPECReader<BasinSPECData>
    {
        public BasinSPECReader(string filePath)
            : base(filePath)
        {
        }

        protected override void Parse()
        {
            this.ValiDateLines();

            // The line read here is discarded; data rows start after it.
            string line = GetLine(3);
            string[] words = null;
            int i = 3;

            while (this.EntryPoint != Lines.Length)
            {
                line = GetLine();
                // Columns by position are name, code, dam count, middle area count, regulation
                // names, downstream names, downstream codes, file code, power dam count and water
                // system code, then optional totals. Int32.Parse throws FormatException on a
                // non-integer numeric column.
                words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                BasinSPECData data = new BasinSPECData();
                data.Name = words[0];
                data.Code = Int32.Parse(words[1]);
                data.DamCount = Int32.Parse(words[2]);
                data.MiddleAreaCount = Int32.Parse(words[3]);
                
                // A list column like "a,b" gives two items, and one without commas gives one;
                // empty pieces between commas are kept as empty strings.
                string[] regNames = words[4].Split(new char[] { ',' });
                for (int j = 0; j < regNames.Length; j++)
                {
                    data.RegulationNameList.Add(regNames[j]);
                }
                string[] lowNames = words[5].Split(new char[] { ',' });
                for (int j = 0; j < lowNames.Length; j++)
                {
                    data.DownStreamNameList.Add(lowNames[j]);
                }

                string[] lowCodes = words[6].Split(new char[] { ',' });
                for (int j = 0; j < lowCodes.Length; j++)
                {
                    data.DownStreamCodeList.Add(lowCodes[j]);
                }

                data.FileCode = words[7];
                data.PowDamCount = Int32.Parse(words[8]);
                data.WaterSystemCode = Int32.Parse(words[9]);

                // Without an eleventh column, TotalResultList is not touched here and stays
                // unallocated until it is first read.
                if (words.Length > 10)
                {
                    string[] totalCodes = words[10].Split(new char[] { ',' });
                    for (int j = 0; j < totalCodes.Length; j++)
                    {
                        data.TotalResultList.Add(totalCodes[j]);
                    }
                }


                // data is a struct and is copied into List here; the lists it has already
                // allocated are shared by reference with the stored copy.
                this.List.Add(data);

                i++;
            }
        }

        /// <summary>
        /// 수계코드로 파일코드를 반환합니다.
        /// </summary>
        /// <param name="waterSystemCode">수계코드</param>
        public string GetFileCode(int waterSystemCode)
        {
            // The argument is compared with each row's Code column, not WaterSystemCode.
            foreach (BasinSPECData data in this.List)
            {
                if (data.Code == waterSystemCode)
                    return data.FileCode;
            }
            throw new ArgumentException("지정한 수계코드는 올바른 코드가 아닙니다.");
        }

        /// <summary>
        /// Name comparison is exact and case-sensitive.
        /// </summary>
        public BasinSPECData this[string name]
        {
            get
            {
                foreach (BasinSPECData data in List)
                {
                    if (data.Name == name)
                        return data;
                }
                throw new ArgumentException("지정한 이름을 올바른 수계의 이름이 아닙니다.");
            }
        }

        /// <summary>
        /// BASIN.SPEC파일에 지정된 수계코드에 매칭되는 이름을 반환한다.
        /// </summary>
        public string GetName(int waterSystemNumber)
        {
            // Unlike GetFileCode, this matches WaterSystemCode and returns null rather than
            // throwing.
            foreach (BasinSPECData basinData in this)
            {
                if (basinData.WaterSystemCode == waterSystemNumber)
                    return basinData.Name;
            }
            return null;
        }

    }

    /// <summary>
    /// Value type holding one BASIN.SPEC row; the four list properties create their list on first
    /// read.
    /// </summary>
    public struct BasinSPECData
    {
        public int Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public int DamCount
        {
            get
            {
                return damCount;
            }
            set
            {
                damCount = value;
            }
        }

        public int MiddleAreaCount
        {
            get
            {
                return middleAreaCount;
            }
            set
            {
                middleAreaCount = value;
            }
        }

        public string FileCode
        {
            get
            {
                return fileCode;
            }
            set
            {
                fileCode = value;
            }
        }

        public int PowDamCount
        {
            get
            {
                return powDamCount;
            }
            set
            {
                powDamCount = value;
            }
        }

        public int WaterSystemCode
        {
            get
            {
                return waterSystemCode;
            }
            set
            {
                waterSystemCode = value;
            }
        }

        public List<string> DownStreamNameList
        {
            get
            {
                // The new list is stored in this struct's own field. A copy taken before the first
                // read gets its own separate list, while copies taken after it share the list.
                if (downStreamNameList == null)
                {
                    downStreamNameList = new List<string>();
                }

                return downStreamNameList;
            }
        }

        public List<string> DownStreamCodeList
        {
            get
            {
                if (downStreamCodeList == null)
                {
                    downStreamCodeList = new List<string>();
                }

                return downStreamCodeList;
            }
        }

        public List<string> RegulationNameList
        {
            get
            {
                if (regulationNameList == null)
                {
                    regulationNameList = new List<string>();
                }

                return regulationNameList;
            }
        }

        public List<string> TotalResultList
        {
            get
            {
                if (totalResultList == null)
                {
                    totalResultList = new List<string>();
                }

                return totalResultList;
            }
        }

        private List<string> regulationNameList;
        private List<string> downStreamNameList;
        private List<string> downStreamCodeList;
        private List<string> totalResultList;
        private int code;
        private string name;
        private int damCount;
        private int middleAreaCount;
        private string fileCode;
        private int powDamCount;
        private int waterSystemCode;
    }
}
