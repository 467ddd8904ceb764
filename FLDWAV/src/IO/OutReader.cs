/*
 * Loads a numeric table from a text file into a Data object, which the Data property exposes.
 * Parsing begins after the first line containing a run of dashes and skips the next preTime lines.
 * Each following line becomes a row of doubles, without its first token, until a blank line or the
 * end of the file.
 */
using System;
using DRARODOR;
using DRARODOR.IO;
using DRARODOR.COSFIM;

namespace FLDWAV.IO
{
    internal  class OutReader
    {
        #region  Fields(1)

        DRARODOR.COSFIM.Data data = new DRARODOR.COSFIM.Data();

        #endregion

        #region  Constructors(2)

        public OutReader(string filePath)
        {
            // preTime stays 0 here, so the first line after the separator is read as data.
            Parse(((TextStreamReader)(StreamReader.Open(filePath))).ReadLines());
        }

        public OutReader(string filePath, int preTime)
        {
            this.preTime = preTime;

            Parse(((TextStreamReader)(StreamReader.Open(filePath))).ReadLines());
        }

        #endregion

        #region  Methods(1)

        private int preTime;

        private void Parse(string[] lines)         
        {
            int siIndex = LineHelper.GetLineIndex(lines, "-----------");
            int startIndex = siIndex;

            while (true)
            {
                siIndex++;
                
                if (preTime < siIndex - startIndex)
                {
                    if (lines.Length == siIndex)
                        return;

                    string line = lines[siIndex].Trim();

                    if (line.Equals(string.Empty))
                        return;
                                        
                    string[] tokens = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    DRARODOR.COSFIM.DataRow dataRow = new DRARODOR.COSFIM.DataRow();

                    // Starting at 1 drops the leading token. Any later token that is not a number
                    // makes double.Parse throw.
                    for (int i = 1; i < tokens.Length; i++)
                        dataRow.Add(double.Parse(tokens[i]));

                    data[data.Count] = dataRow;
                }
            }
        }

        #endregion
        
       
        #region  Properties(1)

        public DRARODOR.COSFIM.Data Data
        {
            get { return data; }
        }
        #endregion
    }
}
