/*
 * Finds the line containing "ALPA" and parses every whitespace-separated token of the next line as
 * a double into Alpha.
 */
using System;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    public class OutAlphaReader : BaseReader
    {
        private double[] alpha;

        public OutAlphaReader(string filePath) : base(filePath) { }

        protected override void Parse()
        {
            ValiDateLines();

            string key = "ALPA";

            GetLine(key);
            string line = GetLine();
            string[] arr = line.Split(new char[] { ' ', '\t' }
                , StringSplitOptions.RemoveEmptyEntries);

            alpha = new double[arr.Length];
            // Double.Parse throws on any non-numeric token, which aborts Parse.
            for (int i = 0; i < alpha.Length; i++)
                alpha[i] = Double.Parse(arr[i]);
        }

        public double[] Alpha
        {
            get { return alpha; }
        }
    }
}
