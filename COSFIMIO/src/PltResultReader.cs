/*
 * Reads up to 12 semicolon-separated result rows that follow the line containing "점수" and one more
 * line. Reading stops early at a line containing "-----".
 */
using System;
using System.Collections.Generic;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    public class PltResultReader : BaseReader
    {
        private List<PltResultData> list = new List<PltResultData>();

        public PltResultReader(string filePath) : base(filePath) { }

        protected override void Parse()
        {
            ValiDateLines();

            string line = null;
            string[] arr = null;

            line = GetLine("점수");
            // Skips the line after the "점수" line; if that leaves the cursor at the end, no rows
            // are read.
            EntryPointMove(1);
            if (EntryPoint == Lines.Length)
                return;

            for (int i = 0; i < 12; i++)
            {
                line = GetLine();

                // ------ 를 발견하면 종료
                if (line.Contains("-----"))
                    break;

                // RemoveEmptyEntries drops empty fields, so ";;" shifts the later fields left. A
                // row with fewer than four fields throws at arr[3].
                arr = line.Split(new char[] { ';' }
                    , StringSplitOptions.RemoveEmptyEntries);

                PltResultData data = new PltResultData();
                data.Name = arr[0].Trim();
                data.Percent = arr[1].Trim();
                data.Value = PltReader.Validation(arr[2]);
                data.Description = arr[3].Trim();

                list.Add(data);
            }
        }

        public List<PltResultData> ValueList
        {
            get { return list; }
        }
    }
}
