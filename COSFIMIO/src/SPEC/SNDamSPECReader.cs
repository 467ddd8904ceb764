/*
 * Parses the spec file for dams attached to a parent dam into SNDamSPECData records. Each record
 * holds a water-system code, the parent dam name, its own name, three values and two Y/N flags.
 * Records can be looked up by exact name.
 */
using System;
using System.Collections.Generic;

namespace COSFIM.IO.SPEC
{
    public class SNDamSPECReader : BaseSPECReader<SNDamSPECData>
    {
        public SNDamSPECReader(string filePath) : base(filePath) { }

        protected override void Parse()
        {
            ValiDateLines();

            // As in DamSPECReader, the first four nonblank lines are skipped.
            string line = GetLine(3);
            while (EntryPoint != Lines.Length)
            {
                line = GetLine();
                string[] arr = line.Split(new char[] { ' ', '\t' }
                    , StringSplitOptions.RemoveEmptyEntries);

                SNDamSPECData data = new SNDamSPECData();
                data.WaterSystemCode = Int32.Parse(arr[0]);
                data.PDamName = arr[1];
                data.Name = arr[2];
                data.Value[0] = Double.Parse(arr[3]);
                data.Value[1] = Double.Parse(arr[4]);
                data.Value[2] = Double.Parse(arr[5]);
                // Any text other than an uppercase "Y" counts as false.
                data.IsRIGIDROM = (arr[6] == "Y" ? true : false);
                data.IsPattern = (arr[7] == "Y" ? true : false);

                List.Add(data);
            }
        }

        /// <summary>
        /// 지정 이름의 포함댐 데이터를 반환합니다.
        /// </summary>
        public SNDamSPECData this[string name]
        {
            get
            {
                // Returns the first exact name match and throws ArgumentException when none
                // exists.
                foreach (SNDamSPECData data in List)
                {
                    if (data.Name == name)
                        return data;
                }

                throw new ArgumentException("지정한 이름을 올바른 포함댐 이름이 아닙니다.");
            }
        }
    }

    public struct SNDamSPECData
    {
        #region ### 멤버 변수 선언 ###

        public int WaterSystemCode;

        public string PDamName;
        public string Name;
        
        private double[] value;
        public bool IsRIGIDROM;
        public bool IsPattern;

        #endregion

        #region ### 멤버 속성 정의 ###

        public double[] Value
        {
            get
            {
                // The array is created with three slots on the local copy during parsing, before
                // the copy is stored, so the stored record shares it.
                if (value == null)
                    value = new double[3];

                return value;
            }
        }

        #endregion
    }
}
