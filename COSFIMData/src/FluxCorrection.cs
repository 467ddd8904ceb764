/*
 * Holds a flux correction table as a list of number and correction pairs, read from and written
 * back to the same text layout. Parse finds the first line containing the #Qalpha# marker, reads
 * the entry count from the next line and then one number/correction pair per line. ToString writes
 * that same block back out, so its output can be fed to Parse again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DRARODOR;
using DRARODOR.Data;

namespace COSFIM.Data
{
    /// <summary>
    /// 유량 보정 테이블
    /// </summary>
    public class FluxCorrection : List<FluxCorrectionData>, IDataObject, IParseable
    {
        /// <param name="length">최대 개수</param>
        public FluxCorrection(int length)
        {
            // A length below one leaves the table empty; otherwise it is filled with that many
            // default entries, each with number 0 and correction 0.
            if( length < 1 )
            {
                return;
            }

            for( int i = 0 ; i < length ; i++)
            {
                this.Add(new FluxCorrectionData());
            }
        }
         
        /// <summary>
        /// If the marker never appears, the table is left exactly as it was. Int32.Parse and
        /// Double.Parse throw on text that is not a number.
        /// </summary>
        public void Parse(string[] fileData)
        {
            for (int i = 0; i < fileData.Length; i++)
            {
                if (fileData[i].IndexOf("#Qalpha#") > -1)
                {
                    int index = i + 1;
                    // The index is passed by ref, so this call and every later Validate call share
                    // one read position that starts on the line after the marker.
                    string[] data = ValidateHelper.Validate(fileData, ref index, 1);
                    int count = Int32.Parse(data[0]);

                    // The table is cleared only when the file gives a positive count. With a count
                    // of zero, the entries made by the constructor stay in place.
                    if (count > 0)
                    {
                        this.Clear();
                    }

                    for (int h = 0; h < count; h++)
                    {
                        data = ValidateHelper.Validate(fileData, ref index, 2);
                        this.Add(new FluxCorrectionData(Int32.Parse(data[0]), Double.Parse(data[1])));
                    }

                    // Only the first marker block is read; any later marker lines are ignored.
                    return;
                }
            }
        }

        public override string ToString()
        {
            // An empty table writes nothing at all, not even the marker, so no #Qalpha# block
            // appears in the output.
            if (this.Count < 1)
            {
                return string.Empty;
            }

            StringBuilder builder = new StringBuilder(1024);
            builder.AppendLine();
            //Alpha#
            builder.Append("#Qalpha#");
            builder.AppendLine();
            //Number
            builder.Append(this.Count.ToString());
            builder.AppendLine();
            //Data
            for (int i = 0; i < Count; i++)
            {
                builder.Append(this[i]);
                builder.AppendLine();
            }
            
            return builder.ToString();
        }
    }

    public class FluxCorrectionData : IDataObject
    {
        private int number;
        private double correction;

        public FluxCorrectionData()
        {
        }

        public FluxCorrectionData(int number, double correction)
        {
            this.number = number;
            this.correction = correction;
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder(64);
            builder.Append(number.ToString());
            builder.Append(" ");
            // The correction is always rounded to two decimals in the current culture. For
            // example, number 3 with correction 1.234 is written as "3 1.23".
            builder.Append(correction.ToString("0.00"));

            return builder.ToString();
            
        }

        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        public double Correction
        {
            get { return correction; }
            set { correction = value; }
        }
    }
}
