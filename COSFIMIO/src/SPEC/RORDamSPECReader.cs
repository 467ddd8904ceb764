/*
 * Parses a dam table into RORDamSpecData records, one per row after the header lines, reading
 * twelve whitespace-separated columns from each row in a fixed order. Each record also gets an
 * Index that counts its position within a run of consecutive rows of the same water system.
 * Lookups then filter the parsed list by water system code or find one record by name.
 */
using System;
using System.Collections.Generic;

namespace COSFIM.IO.SPEC
{
    public class RORDamSPECReader : BaseSPECReader<RORDamSpecData>
    {
        public RORDamSPECReader(string filePath)
            : base(filePath)
        {
        }

        /// <summary>
        /// The first three lines are headers, and each row needs twelve tokens.
        /// </summary>
        protected override void Parse()
        {
            this.ValiDateLines();

            string line = GetLine(3);
            string[] words = null;

            // For example, rows with water systems 1, 1, 2, 1 get indexes 0, 1, 0, 0, because only
            // consecutive rows share a count.
            int index = 0;
            int prevWaterSystem = 0;

            while (this.EntryPoint != Lines.Length)
            {
                line = GetLine();
                // Splitting on spaces and tabs with empty entries removed lets the columns be
                // aligned with any mix of both.
                words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                RORDamSpecData data = new RORDamSpecData();

                // Index restarts at 0 whenever the water system changes.
                int waterSystem = Int32.Parse(words[0]);
                if (waterSystem != prevWaterSystem)
                {
                    index = 0;
                    prevWaterSystem = waterSystem;
                }

                data.WaterSystem = Int32.Parse(words[0]);
                data.Name = words[1];
                data.Code = Int32.Parse(words[2]);
                data.OperationUp = Double.Parse(words[3]);
                data.OperationRemains = Double.Parse(words[4]);
                data.OperationDown = Double.Parse(words[5]);
                data.Max = Double.Parse(words[6]);
                data.ArrivalHour = Double.Parse(words[7]);
                data.ArrivalRate = Double.Parse(words[8]);
                data.Line1 = Double.Parse(words[9]);
                data.Line2 = Double.Parse(words[10]);
                data.Line3 = Double.Parse(words[11]);

                data.Index = index;

                this.List.Add(data);

                index++;

            }
        }

        /// <summary>
        /// 수계의 코드로부터 수력발전소 리스트를 획득
        /// </summary>
        /// <param name="waterSystemCode">수계 코드</param>
        public RORDamSpecData[] GetWaterSystemDamList(int waterSystemCode)
        {
            // Matching records keep their file order, and an unknown code gives an empty array
            // rather than an error.
            List<RORDamSpecData> list = new List<RORDamSpecData>();

            foreach (RORDamSpecData data in List)
            {
                if (data.WaterSystem == waterSystemCode)
                    list.Add(data);
            }

            return list.ToArray();
        }


        /// <summary>
        /// Returns the first record with exactly this name and throws when none matches, unlike
        /// GetWLSTNData, which returns null.
        /// </summary>
        public RORDamSpecData this[string name]
        {
            get
            {
                foreach (RORDamSpecData data in List)
                {
                    if (data.Name == name)
                        return data;
                }
                throw new ArgumentException("지정한 이름을 올바른 수력댐 이름이 아닙니다.");
            }
        }
    }
}
