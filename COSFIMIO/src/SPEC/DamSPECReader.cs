/*
 * Parses the dam spec file into DamSPECData records, one per line after the header, and offers
 * lookups by file code, name, water-system code and NdamDat code. It also offers removal by name
 * and a subbasin-count lookup. Lookups scan the list in order and use the first match, except the
 * water-system query, which collects all matches.
 */
using System;
using System.Collections.Generic;

namespace COSFIM.IO.SPEC
{
    public class DamSPECReader : BaseSPECReader<DamSPECData>
    {
        public DamSPECReader(string filePath) : base(filePath) { }

        protected override void Parse()
        {
            ValiDateLines();

            // From cursor 0, GetLine(3) returns the fourth nonblank line and leaves the cursor at
            // 4, so the first four nonblank lines are skipped as the header.
            string line = GetLine(3);
            while (EntryPoint != Lines.Length)
            {
                line = GetLine();
                string[] arr = line.Split(new char[] { ' ', '\t' }
                    , StringSplitOptions.RemoveEmptyEntries);

                DamSPECData data = new DamSPECData();
                data.WaterSystem = Int32.Parse(arr[0]);
                data.Name = arr[1];
                data.Code = Int32.Parse(arr[2]);
                data.RDAPSCode = Int32.Parse(arr[3]);
                data.NdamDat = Int32.Parse(arr[4]);
                data.FileCode = arr[5].Substring(0, 2);
                data.PlanFlood = Double.Parse(arr[6]);
                data.AlwaysMax = Double.Parse(arr[7]);
                data.FloodLimit = Double.Parse(arr[8]);
                data.LowWaterLevel = Double.Parse(arr[9]);
                data.DamHeight = Double.Parse(arr[10]);
                data.NoDamageFlow = Double.Parse(arr[11]);
                data.MiddleAreaCount = Int32.Parse(arr[12]);
                data.Regulation = (arr[13] == "Y"?true:false);
                // Column 14 serves twice: "-1" means not that dam type, and the same text is still
                // parsed as the height, giving -1.
                data.IsLabaDam = (arr[14] == "-1"?false:true);
                data.LabaDamHeight = Double.Parse(arr[14]);
                data.DischargeType = Int32.Parse(arr[15]);

                // Column 16 is read only for regulated dams. The comma-separated names go into
                // RegulationList, which is created on this local copy before it is stored.
                if (data.Regulation)
                {
                    string[] reg = arr[16].Split(new char[] { ',' });
                    foreach (string s in reg)
                        data.RegulationList.Add(s);
                }

                // DamSPECData is a struct, so List stores a copy that shares the same
                // RegulationList reference.
                List.Add(data);
            }
        }

        /// <summary>
        /// 댐의 FileCode를 성명으로 반환해줍니다.
        /// </summary>
        public string ParseName(string fileCode)
        {
            // FileCode holds only the first two characters of column 5, so fileCode must be two
            // characters to match. Throws when nothing matches.
            foreach (DamSPECData data in this)
            {
                if (data.FileCode == fileCode)
                    return data.Name;
            }

            throw new Exception("지정 파일코드를 갇는 댐이 존재하지 않습니다.");
        }

        /// <summary>
        /// 지정 이름의 댐을 제거합니다.
        /// </summary>
        public void Remove(string name)
        {
            // Removes only the first dam with that exact name; unknown names leave the list
            // unchanged.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Name == name)
                {
                    List.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// 지정 수계 코드에 해당하는 댐의 리스트를 반환합니다.
        /// </summary>
        public List<DamSPECData> GetWaterSystemDamList(int waterSystemCode)
        {
            // Returns a new list, empty when no dam has the code.
            List<DamSPECData> retList = new List<DamSPECData>();

            foreach (DamSPECData data in this)
            {
                if (data.WaterSystem == waterSystemCode)
                    retList.Add(data);
            }

            return retList;
        }

        /// <summary>
        /// 소유역의 개수를 반환합니다.
        /// </summary>
        public int GetSubBasinCount(string name)
        {
            // Matches by substring, so a short name can hit the first dam whose name merely
            // contains it. Returns -1 when none does.
            foreach (DamSPECData data in List)
            {
                if (data.Name.IndexOf(name) > -1)
                    return data.SmallBasinCount;
            }

            return -1;
        }

        public DamSPECData this[string name]
        {
            get
            {
                foreach (DamSPECData data in List)
                {
                    if (data.Name == name)
                        return data;
                }

                throw new ArgumentException("지정한 이름을 올바른 댐 이름이 아닙니다.");
            }
        }

        /// <summary>
        /// ndamDat파일에서 사용하는 댐코드로 댐이름을 반환합니다.
        /// </summary>
        public string GetName(int ndamDat)
        {
            // Returns null, not an exception, when no dam has that NdamDat code.
            foreach (DamSPECData data in this)
            {
                if (data.NdamDat == ndamDat)
                    return data.Name;
            }

            return null;
        }
    }

    public struct DamSPECData
    {
        #region ### 멤버 변수 선언 ###

        public int WaterSystem;
    
        public string Name;
        public int Code;
        public int RDAPSCode;
        public int NdamDat;
        public string FileCode;
        
        public double PlanFlood;
        public double AlwaysMax;
        public double FloodLimit;
        public double LowWaterLevel;
        public double NoDamageFlow;
        public double DamHeight;

        public int MiddleAreaCount;
        public int SmallBasinCount;

        public bool Regulation;
        public bool IsLabaDam;
        public double LabaDamHeight;
        public int DischargeType;

        private List<string> regulationList;
        #endregion

        #region ### 멤버 속성 정의 ###

        public List<string> RegulationList
        {
            get
            {
                // A struct's lazily created list persists only on the copy whose getter ran.
                // Entries stored with a null field return a new empty list from each copy read out
                // of the list.
                if (regulationList == null)
                    regulationList = new List<string>();

                return regulationList;
            }
        }

        #endregion
    }
}
