/*
 * Reads three sections of a text file into one ParameterSet, in a fixed order. First comes a
 * parameter table after the CODE line, then a result table ending at a dash line, then the values
 * on the TOTAL line. Parse creates the set and calls ParameterParse, ResultParse and TotalParse.
 * Each call resumes at the read position left by the one before, so this order must be kept. After
 * Parse, the ParameterSet property returns the filled set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    /// <summary>
    /// COSFIM에서 출력한 out 파일을 분석해주는 클래스 입니다.
    /// </summary>
    public class OutParamterReader : BaseReader
    {
        /// <summary>
        /// Stays null until Parse runs.
        /// </summary>
        private ParameterSet set;

        /// <summary>
        /// OutParamterReader 클래스의 생성자 입니다.
        /// </summary>
        /// <param name="filePath">분석할 파일의 경로</param>
        public OutParamterReader(string filePath)
            : base(filePath)
        { }

        /// <summary>
        /// 파일을 파싱해주는 메서드입니다.
        /// </summary>
        protected override void Parse()
        {
            ValiDateLines();
            set = new ParameterSet();
            ParameterParse();
            ResultParse();
            TotalParse();
        }

        /// <summary>
        /// out 파일의 파라미터 부분을 파싱해주는 메서드입니다.
        /// </summary>
        private void ParameterParse()
        {
            string key = "CODE";
            string line = string.Empty;
            string[] blocks = null;
            List<double[]> tmp = new List<double[]>();
            GetLine(key);

            // Lines are read while they contain "FACTOR)". The first line without it ends the
            // table.
            for (line = GetLine(1); line.IndexOf("FACTOR)") > -1; line = GetLine())
            {
                blocks = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // Eight values are kept per line: fields 0 to 4 and fields 8 to 10, while fields 5
                // to 7 are skipped. A missing or non-numeric field makes double.Parse throw.
                double[] values = new double[8];

                values[0] = double.Parse(blocks[0]);
                values[1] = double.Parse(blocks[1]);
                values[2] = double.Parse(blocks[2]);
                values[3] = double.Parse(blocks[3]);
                values[4] = double.Parse(blocks[4]);
                values[5] = double.Parse(blocks[8]);
                values[6] = double.Parse(blocks[9]);
                values[7] = double.Parse(blocks[10]);
                tmp.Add(values);
            }

            set.Parameter = tmp.ToArray();
            // Moves the cursor back one line, so the line that ended the loop is still there for
            // ResultParse's search.
            EntryPointMove(-1);
        }

        /// <summary>
        /// out 파일의 발전량을 파싱해주는 메서드입니다.
        /// </summary>
        private void ResultParse()
        {
            string key = "-";
            string line = string.Empty;
            string[] blocks = null;
            List<string[]> tmp = new List<string[]>();
            GetLine(key);

            // Lines are kept as string fields, without parsing, until the next line that contains
            // "-".
            while ((line = GetLine()).IndexOf(key) == -1)
            {
                blocks = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                tmp.Add(blocks);
            }

            set.Result = tmp.ToArray();
            // Moves the cursor back two lines before TotalParse searches for TOTAL.
            EntryPointMove(-2);
        }

        /// <summary>
        /// out 파일의 Total를 분석해주는 메서드입니다.
        /// </summary>
        private void TotalParse()
        {
            string key = "TOTAL";
            string line = GetLine(key);
            // Removing the "TOTAL " label leaves only the values, which are kept as strings.
            line = line.Replace("TOTAL ", string.Empty);
            set.Total = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// 읽어드린 ParamterSet을 가지고 있는 속성입니다.
        /// </summary>
        public ParameterSet ParameterSet
        {
            get { return set; }
        }
    }
}
