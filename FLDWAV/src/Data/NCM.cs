using System;
using System.Text;

namespace FLDWAV.Data
{
#if false // 같은 인터페이스가 StreamSet.cs 에 있습니다.
    interface INCM
    {
        double[] CM
        { get; }
        double[] YQCM
        { get; }
        int Count { get; set; }
    }
#endif
    /// <summary>
    /// Paired CM and YQCM coefficient arrays of equal length, read from and written to the model
    /// input text.
    /// </summary>
    class NCM : INCM
    {
        public const int NONE_COUNT = 20;
        #region Fields

        private double[] cm;
        private double[] yqcm;
        #endregion

        /// <summary>
        /// count fixes how many values Parse reads for each array.
        /// </summary>
        public NCM(int count)
        {
            this.cm = new double[count];
            this.yqcm = new double[count];
        }

        /// <summary>
        /// CM must come before YQCM. Each search starts where the previous one ended, so index
        /// leaves the method past the YQCM values.
        /// </summary>
        public void Parse(string[] lines, ref int index)
        {
            this.CMParse(lines, ref index);
            this.YQCMParse(lines, ref index);
        }

        private void CMParse(string[] lines, ref int index)
        {
            // Values start on the line after the header. They may span several lines and stop
            // after exactly cm.Length numbers. A zero-length array is never returned early.
            index = this.GoToLine(lines, "CM", index) + 1;
            string line = lines[index];
            int count = 0;
            int j = 0;
            while (true)
            {
                string[] values = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string value in values)
                {
                    this.cm[j] = double.Parse(value);
                    count++;
                    j++;

                    if (count == this.cm.Length)
                    {
                        count = 0;
                        j = 0;
                        return;
                    }
                }
                index++;
                line = lines[index];
            }
        }

        private void YQCMParse(string[] lines, ref int index)
        {
            int count = 0;
            int j = 0;
            // Same layout as CM, read from the YQCM header onward.
            index = this.GoToLine(lines, "YQCM", index) + 1;
            string line = lines[index];
            while (true)
            {
                string[] values = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string value in values)
                {
                    this.yqcm[j] = double.Parse(value);
                    count++;
                    j++;

                    if (count == this.yqcm.Length)
                    {
                        count = 0;
                        j = 0;
                        return;
                    }
                }
                index++;
                line = lines[index];
            }
        }

        /// <summary>
        /// Linear search from index for the first line containing key. If key is missing, it throws
        /// once past the end.
        /// </summary>
        private int GoToLine(string[] lines, string key, int index)
        {
            while (true)
            {
                if (lines[index].IndexOf(key) > -1)
                {
                    return index;
                }
                index++;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("CM");
            for (int i = 0; i < this.cm.Length; i++)
            {
                // Fixed width of 11 characters per value, with line breaks as River decides, so
                // the output keeps the column layout the parser accepts.
                sb.Append(this.cm[i].ToString("0.0000").PadLeft(River.PAD_VALUE));
                if (River.IsNewLineInsert(i))
                {
                    sb.AppendLine();
                }
            }
            if (River.IsLastNewLineInsert(this.cm.Length))
            {
                sb.AppendLine();
            }
            sb.AppendLine("YQCM");
            for (int i = 0; i < this.yqcm.Length; i++)
            {
                sb.Append(this.yqcm[i].ToString("0.000").PadLeft(River.PAD_VALUE));
                if (River.IsNewLineInsert(i))
                {
                    sb.AppendLine();
                }
            }
            if (River.IsLastNewLineInsert(this.yqcm.Length))
            {
                sb.AppendLine();
            }
            return sb.ToString();
        }

        #region Properties

        public double[] CM
        {
            get { return this.cm; }
        }
        public double[] YQCM
        {
            get { return this.yqcm; }
        }

        /// <summary>
        /// Resizing keeps existing values and zero-fills the new slots. Both arrays stay the same
        /// length.
        /// </summary>
        public int Count
        {
            get { return cm.Length; }
            set
            {
                if (this.cm.Length == value)
                {
                    return;
                }

                Array.Resize<double>(ref this.cm, value);
                Array.Resize<double>(ref this.yqcm, value);
            }
        }

        #endregion
    }
}
