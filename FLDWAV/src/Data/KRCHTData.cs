/*
 * Reads one boundary entry from an array of text lines into public fields and writes it back in
 * the same line layout. The fields are also exposed through explicit IKRCHTData properties. Parse
 * reads the name line and two value lines of six whitespace-separated numbers each, and ToString
 * rebuilds that layout. When State is Open, Parse adds CLL to the SPL value and ToString subtracts
 * it again. State must therefore be set before Parse for a read and write to give back the same
 * numbers.
 */
using System;
using System.Text;

namespace FLDWAV.Data
{
    /// <summary>
    /// One internal boundary entry, read and written as a name line, two value lines and a fixed
    /// closing line.
    /// </summary>
    internal struct KRCHTData : IKRCHTData
    {
        public string Name;
        /// <summary>
        /// Read by Parse and ToString to decide whether SPL carries CLL, so it has to be set before
        /// Parse runs.
        /// </summary>
        public KRCHTState State;
        public int LAD;
        public int HDD;
        public double CLL;
        public double CDOD;
        public int QTD;
        public int ICHAN;
        public int ICG;
        public double HSPD;
        public double SPL;
        /// <summary>
        /// When State is Open this holds the value read from the file plus CLL, not the file value
        /// itself.
        /// </summary>
        public double CSD;
        public double HGTD;
        public double CGD;

        /// <summary>
        /// The index advances past the blank lines between the value lines, so the layout is the
        /// name, values, a blank, values, a blank, and the closing line, 6 lines in all.
        /// </summary>
        public void Parse(string[] lines, ref int index)
        {
            string[] temp;
            this.Name = lines[index];
            index += 1;
            // Runs of spaces or tabs count as one separator, so the columns need not line up. A
            // line with fewer than six tokens throws IndexOutOfRangeException, and a non-numeric
            // token throws FormatException.
            temp = lines[index].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            this.LAD = int.Parse(temp[0]);
            this.HDD = int.Parse(temp[1]);
            this.CLL = double.Parse(temp[2]);
            this.CDOD = double.Parse(temp[3]);
            this.QTD = int.Parse(temp[4]);
            this.ICHAN = int.Parse(temp[5]);
            // Steps over the blank line that follows the first value line.
            index += 2;
            temp = lines[index].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            this.ICG = int.Parse(temp[0]);
            this.HSPD = double.Parse(temp[1]);
            this.SPL = double.Parse(temp[2]);
            // For example, with State Open, CLL 2.5 and a token of 10, SPL becomes 12.5, and
            // ToString writes 10 again.
            if (this.State == KRCHTState.Open) this.SPL += this.CLL;
            this.CSD = double.Parse(temp[3]);
            this.HGTD = double.Parse(temp[4]);
            this.CGD = double.Parse(temp[5]);
            // Moves past the second value line, its blank line and the closing line, leaving index
            // on the next entry's name line.
            index += 3;
        }

        public override string ToString()
        {
            // Reverses the CLL adjustment made in Parse, so the written value matches what was
            // read.
            double disCharge = 0;
            if (this.State == KRCHTState.Open)
            {
                disCharge = this.SPL - this.CLL;
            }
            else
            {
                disCharge = this.SPL;
            }

            // 256 is only the initial capacity, and the builder grows if the entry is longer.
            StringBuilder sb = new StringBuilder(256);
            sb.AppendLine(this.Name);
            // Each field is right-aligned to 11 characters to fit the fixed-column layout.
            sb.Append(this.LAD.ToString().PadLeft(River.PAD_VALUE));
            sb.Append(this.HDD.ToString().PadLeft(River.PAD_VALUE));
            sb.Append(this.CLL.ToString().PadLeft(River.PAD_VALUE));
            sb.Append(this.CDOD.ToString().PadLeft(River.PAD_VALUE));
            sb.Append(this.QTD.ToString().PadLeft(River.PAD_VALUE));
            sb.AppendLine(this.ICHAN.ToString().PadLeft(River.PAD_VALUE));
            // Writes the blank line that Parse steps over with its index += 2.
            sb.AppendLine();
            sb.Append(this.ICG.ToString().PadLeft(River.PAD_VALUE));
            sb.Append(this.HSPD.ToString().PadLeft(River.PAD_VALUE));
            // The second line writes the adjusted discharge in SPL's column, not the stored SPL.
            sb.Append(disCharge.ToString().PadLeft(River.PAD_VALUE));
            sb.Append(this.CSD.ToString().PadLeft(River.PAD_VALUE));
            sb.Append(this.HGTD.ToString().PadLeft(River.PAD_VALUE));
            sb.AppendLine(this.CGD.ToString().PadLeft(River.PAD_VALUE));
            sb.AppendLine();
            // A fixed closing line written after every entry, which Parse skips over when it
            // advances the index by 3.
            sb.AppendLine("999      1    999     999    999      0      1     0");
            return sb.ToString();
        }

        #region IKRCHTData 멤버

        /// <summary>
        /// These are explicit implementations, so they are reached only through an IKRCHTData
        /// reference. Casting this struct to the interface boxes a copy, so setters called on that
        /// copy leave the original value unchanged.
        /// </summary>
        string IKRCHTData.Name
        {
            get
            {
                return this.Name;
            }
            set
            {
                this.Name = value;
            }
        }

        KRCHTState IKRCHTData.State
        {
            get
            {
                return this.State;
            }
            set
            {
                this.State = value;
            }
        }

        int IKRCHTData.LAD
        {
            get
            {
                return this.LAD;
            }
            set
            {
                this.LAD = value;
            }
        }

        int IKRCHTData.HDD
        {
            get
            {
                return this.HDD;
            }
            set
            {
                this.HDD = value;
            }
        }

        double IKRCHTData.CLL
        {
            get
            {
                return this.CLL;
            }
            set
            {
                this.CLL = value;
            }
        }

        double IKRCHTData.CDOD
        {
            get
            {
                return this.CDOD;
            }
            set
            {
                this.CDOD = value;
            }
        }

        int IKRCHTData.QTD
        {
            get
            {
                return this.QTD;
            }
            set
            {
                this.QTD = value;
            }
        }

        int IKRCHTData.ICHAN
        {
            get
            {
                return this.ICHAN;
            }
            set
            {
                this.ICHAN = value;
            }
        }

        int IKRCHTData.ICG
        {
            get
            {
                return this.ICG;
            }
            set
            {
                this.ICG = value;
            }
        }

        double IKRCHTData.HSPD
        {
            get
            {
                return this.HSPD;
            }
            set
            {
                this.HSPD = value;
            }
        }

        /// <summary>
        /// Through the interface, SPL returns the stored value, which still includes CLL when State
        /// is Open.
        /// </summary>
        double IKRCHTData.SPL
        {
            get
            {
                return this.SPL;
            }
            set
            {
                this.SPL = value;
            }
        }

        double IKRCHTData.CSD
        {
            get
            {
                return this.CSD;
            }
            set
            {
                this.CSD = value;
            }
        }

        double IKRCHTData.HGTD
        {
            get
            {
                return this.HGTD;
            }
            set
            {
                this.HGTD = value;
            }
        }

        double IKRCHTData.CGD
        {
            get
            {
                return this.CGD;
            }
            set
            {
                this.CGD = value;
            }
        }

        #endregion
    }
}
