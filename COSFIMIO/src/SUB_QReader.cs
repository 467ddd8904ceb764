/*
 * Parses sections of three-value groups into a single Data, which is kept as the first entry of
 * DataSet. The raw lines are used without trimming, because each data line drops a fixed
 * eight-character prefix. Each section ends at a line containing "--", and a fixed run of lines is
 * skipped between sections.
 */
using System;
using DRARODOR;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    public class SUB_QReader : BaseReader
    {
        private const string endKey = "--";
        private const string key = "**";

        public SUB_QReader(string filePath) : base(filePath) { }

        protected override void Parse()
        {
            // Unlike the other readers, blank lines are kept and lines are not trimmed, since
            // later steps rely on fixed character positions.
            Lines = Reader.ReadLines();

            Data d = new Data();
            DataSet.Add(d);

            GetLine(3);

            while (EntryPoint != Lines.Length)
            {
                // Each call extends and returns the same Data, so later sections add rows after
                // the earlier ones.
                this[0] = DataParse(endKey);
                if (EntryPoint == Lines.Length)
                    return;

                GetLine(6);
            }
        }

        /// <summary>
        /// The key parameter ("--" from Parse) hides the class constant; SUB_QReader.key below
        /// still means "**".
        /// </summary>
        private Data DataParse(string key)
        {
            Data d = this[0];
            string line = null;
            string[] arr = null;
            // New rows start after the rows already present; sIndex remembers that start for every
            // line of this section.
            int dataIndex = this[0].Count;
            int sIndex = dataIndex;

            line = GetLine();
            if (EntryPoint == Lines.Length)
                return d;

            // The "**" check applies only to the section's first line.
            if (line.IndexOf(SUB_QReader.key) != -1)
                line = GetLine();   // 추가된 강우량 라인을 스킵한다.

            // Drops the first eight characters before cleaning, so a line shorter than eight
            // characters makes Substring throw.
            line = ValiDateLine(line.Substring(8));

            if (!String.IsNullOrEmpty(line))
            {
                while (line.IndexOf(key) == -1)
                {
                    arr = line.Split(new char[] { ' ', '\t' }
                        , StringSplitOptions.RemoveEmptyEntries);

                    for (int i = 0; i < arr.Length; i++)
                    {
                        DataRow dr = d[dataIndex];
                        if (dr == null)
                            dr = new DataRow();

                        // Every three tokens move to the next row. Example: with sIndex 5, tokens
                        // a b c d e f put a, b, c in row 5 and d, e, f in row 6.
                        if (i != 0 && i % 3 == 0)
                        {
                            d[dataIndex] = dr;
                            dataIndex++;
                            dr = d[dataIndex];
                            if (dr == null)
                                dr = new DataRow();
                        }

                        double val;
                        if (Double.TryParse(arr[i], out val))
                            dr.Add(val);
                        else
                            dr.Add(0);

                        d[dataIndex] = dr;
                    }

                    line = GetLine();
                    line = ValiDateLine(line.Substring(8));
                    // Each new line restarts at sIndex, so its groups append further columns to
                    // the same rows rather than creating new ones.
                    dataIndex = sIndex;
                }
            }

            return d;
        }
    }
}
