/*
 * Reads the basin comparison table between "==BASIN" and the next line containing "--" into a
 * list. Each row yields two exponent-notation volumes, converted to millions of cubic meters, and
 * a plain rate.
 */
using System;
using System.Collections.Generic;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    /// <summary>
    ///회귀 곡선과 Hydrograph를 실측값과 비교합니다.
    ///--------------------------------------
    ///==BASIN                         MAIN
    ///--                       1    ,    2
    ///                      2695.1, 205408.1,  845
    ///                      2695.1, 205408.1, 1240
    ///--                     75.9,   80.7,  65
    ///--
    ///
    /// ==     RESERVOIR CONTROL												
    /// --                       1    ,    2
    /// TIME    RELEASE    DISCHARGE        RESERVOIR               LEVEL         WATER      WATER                         REL    R
    ///     DISCHARGE                                                RATE   ELEVATION     LEVEL
    ///     31   0.00E+00   0.00E+00      487.3500720.7000         0.000      70.000      0.000         0.000      0.000      0.000      0.000      0.000
    /// </summary>
    public class OutAnalysis : BaseReader
    {
        private List<OutAnalysisData> list = new List<OutAnalysisData>();

        public OutAnalysis(string filePath) : base(filePath) { }

        protected override void Parse()
        {
            ValiDateLines();

            if (Lines.Length < 10)
                throw new Exception("라인의 크기가 10줄 이하 입니다.");

            // The searches run in this order: the header, a "--" line, one line skipped by
            // GetLine(1), and the "--" line that ends the header. Data rows follow.
            GetLine("==BASIN");
            GetLine("--");
            GetLine(1);
            GetLine("--");

            string line = GetLine();
            string[] arr = null;
            while (line.IndexOf("--") == -1)
            {
                arr = line.Split(new char[] { ' ', '\t' }
                    , StringSplitOptions.RemoveEmptyEntries);

                int i;
                // Finds the first token containing "E+"; Total, Real and Rate are that token and
                // the two after it. If no token contains "E+", i equals arr.Length and arr[i]
                // throws.
                for (i = 0; i <= arr.Length - 1; i++)
                {
                    if (arr[i].IndexOf("E+") != -1)
                        break;
                }
                OutAnalysisData data = new OutAnalysisData();
                data.Total = Calc(arr[i]);
                data.Real = Calc(arr[i + 1]);
                data.Rate = Double.Parse(arr[i + 2]);

                list.Add(data);

                line = GetLine();
            }
        }

        /// <summary>
        /// Assumes the form mantissa, 'E', one sign character, exponent digits. Example: "2.5E+07"
        /// gives 2.5 × 10^7 = 25,000,000, divided by 1,000,000 = 25.
        /// </summary>
        private double Calc(string val)
        { 
            double result = 0;
            string temp = val.Substring(0, val.IndexOf("E"));
            string shift = val.Substring(val.IndexOf("E") + 2);
            result = Double.Parse(temp) * Math.Pow(10, Int32.Parse(shift));

            return result / 1000000;   // 백만세제곱미터단위로 환산
        }

        public List<OutAnalysisData> List
        {
            get { return list; }
        }
    }
}
