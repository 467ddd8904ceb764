/*
 * Reads dam discharge-determination blocks from a text file. Each block starts at a line
 * containing "방류량 결정". That header line's whitespace tokens give a dam file code, a timestamp
 * within Year, a discharge value, a text value and two doubles. The code is mapped to a dam name
 * through DamSPECReader. A DamDischargeDetermination is built from these and loads the following
 * lines itself. Results are read by position or by dam name.
 */
using System;
using System.Collections.Generic;
using DRARODOR.COSFIM;
using COSFIM.IO.SPEC;

namespace COSFIM.IO
{
    public class DamInfReader : BaseReader
    {
        private List<DamDischargeDetermination> list = new List<DamDischargeDetermination>();

        public DamInfReader(string filePath, int year) : base(filePath, year) { }

        protected override void Parse()
        {
            ValiDateLines();

            #region ### 예시 ###


            //방류량 결정      =    20 사연       20
            //댐 정보         조정지형태  댐유입유량   DISCH= -1
            //WL  FHWL     DWL  DAMH     BASE    RWL     EL   
            //150  160.36   137   39.6   108.2
            //지배면적   강우량    유  입 량    유  입 률   유입손실량  최저방류량  최대방류량  T   B   D  L
            //대청단양   237.8   318.8       0.0    29.4      0.0            0           0  2012062506 2012062812  2400.0
            // COMPUTE HOUR  TIME  LOW_FLOW     HIGH_FLOW  MAX_DEPTH        V      VOL   Zu   Zb   Zt     LWL    CREL
            // 14047  0.5    603      0       0.036   0.386     3.8  0.23  2266.1   5.9 132.6 137.7  127.9  161.0
            //        1.0    611      0     1568.835   0.679    24.1  0.04   222.3  38.6 132.6 163.3  127.9  161.0
            //        1.5    622      0     1968.488   1.112    37.3  0.06   333.1  51.8 132.6 173.6  127.9  161.0
            //        2.0    633      0     2101.572   1.606    50.2  0.11   665.7  64.7 132.6 179.3  127.9  161.0
            //        2.5    644      0     2339.399   0.817    47.6  0.12   756.9  62.0 132.6 179.3  127.9  161.0
            //        3.0    655      0     2104.271   7.660    52.9  0.33  2071.7  67.4 132.6 182.4  127.9  161.0
            #endregion

            while (true)
            {
                // The search starts right after the previous header, so it passes over the data
                // lines that LoadData consumed separately.
                string line = GetLine("방류량 결정");
                // A header that is the last line yields no record and ends parsing.
                if (EntryPoint == Lines.Length)
                    return;

                string[] arr = line.Split(new char[] { ' ', '\t' }
                    , StringSplitOptions.RemoveEmptyEntries);

                // The first two characters of the second token are the file code that
                // DamSPECData.FileCode is matched against.
                string damCode = arr[1].Substring(0, 2);

                DRARODOR.Data.SimpleDateTime time;
                // The timestamp starts at midnight on January 1 of Year; month, day, hours (added
                // to midnight) and minute come from tokens 7 to 10. If any part fails to parse,
                // the time becomes DateTime.MinValue instead of aborting the block.
                try
                {
                    time = new DRARODOR.Data.SimpleDateTime(Year, 1, 1, 0, 0);
                    time.Month = Int32.Parse(arr[7]);
                    time.Day = Int32.Parse(arr[8]);
                    time.Date = time.Date.AddHours(Int32.Parse(arr[9]));
                    time.Minute = Int32.Parse(arr[10]);
                }
                catch (Exception)
                {
                    time = new DRARODOR.Data.SimpleDateTime(DateTime.MinValue);
                }

                int disch = Int32.Parse(arr[12]);
                // The text after the first '=' in token 15 is kept as a string. Example: "X=12"
                // gives "12". Without '=', IndexOf returns -1, start is 0 and the whole token is
                // kept.
                int start = arr[15].IndexOf('=') + 1;
                string tmp = arr[15].Substring(start);

                double damDir = Double.Parse(arr[18]);
                double damInflow = Double.Parse(arr[20]);

                // The spec file path is fixed. ParseName throws if no spec entry has this file
                // code, which aborts the whole Parse.
                DamSPECReader reader = new DamSPECReader(@"C:\COSFIM\GUI\DAM.SPEC");
                string damName = reader.ParseName(damCode);

                DamDischargeDetermination ddd
                    = new DamDischargeDetermination(damName, time, disch
                    , tmp, damDir, damInflow);
                // EntryPoint is passed by value, so LoadData reads the lines after the header
                // without moving this reader's cursor.
                ddd.LoadData(Lines, EntryPoint);
                list.Add(ddd);
            }
        }

        public int Count
        {
            get { return list.Count; }
        }

        public DamDischargeDetermination this[int index]
        {
            get { return list[index]; }
        }

        /// <summary>
        /// Returns the first record whose DamName matches exactly; throws ArgumentException when
        /// none does.
        /// </summary>
        public DamDischargeDetermination this[string damName]
        {
            get
            {
                foreach (DamDischargeDetermination ddd in list)
                {
                    if (ddd.DamName == damName)
                        return ddd;
                }

                throw new ArgumentException("지정한 이름을 올바른 댐 이름이 아닙니다.");
            }
        }
    }
}
