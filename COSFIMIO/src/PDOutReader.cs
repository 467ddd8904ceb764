/*
 * Reads a model output file after the first line containing "( MODIFIER". Every later line without
 * "--" becomes one numeric row in a single Data, which is added to DataSet.
 */
using System;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    public class PDOutReader : BaseOutReader
    {
        public PDOutReader(string filePath) : base(filePath) { }

        protected override void Parse()
        {
            ValiDateLines();

            string modifierKey = "( MODIFIER";

            // The cursor stops just past the marker line, so parsing starts with the line after
            // it.
            GetLine(modifierKey);
            DataSet.Add(DamRainfallDataParse());
        }

        private Data DamRainfallDataParse()
        {
            Data m = new Data();

            string line = null;
            string[] arr = null;
            int rowIndex = 0;

            try
            {
                while (EntryPoint != Lines.Length)
                {
                    line = GetLine();
                    if (line.IndexOf("--") == -1)
                    {
                        arr = line.Split(new char[] { ' ', '\t' }
                            , StringSplitOptions.RemoveEmptyEntries);

                        DataRow dr = m[rowIndex];
                        if (dr == null)
                            dr = new DataRow();

                        // The first token (a row label) is skipped and "#" tokens are dropped.
                        // Text that doesn't parse is stored as 0, so column positions are kept.
                        for (int i = 1; i < arr.Length; i++)
                        {
                            if (arr[i] == "#")
                                continue;
                            else
                            {
                                double val;
                                if (Double.TryParse(arr[i], out val))
                                    dr.Add(val);
                                else
                                    dr.Add(0);
                            }
                        }
                        m[rowIndex] = dr;
                        rowIndex++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure with the reader's file name and the original message.
                throw new Exception(String.Format("{0}에 잘못된 데이터가 있습니다.\n{1}", Reader.FileName, ex.Message));
            }

            return m;
        }
    }
}
