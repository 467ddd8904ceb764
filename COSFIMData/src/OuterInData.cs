/*
 * Holds one station's inflow values in order and reads or writes its section of the inflow file.
 * The section is a count line followed by one line per value, and each value line starts with a
 * sequence number; Parse keeps only the second token and ToString renumbers the lines from 1.
 * ToString writes the station number line itself, while on reading OuterIn consumes that line and
 * passes the shared position so Parse continues from there.
 */
using System.Collections.Generic;
using System.Text;
using DRARODOR.Data;
using COSFIM.IO;

namespace COSFIM.Data
{
    /// <summary>
    /// 외부 유입 자료 항목 클래스
    /// </summary>
    public class OuterInData : IDataObject
    {
        private int number;
        /// <summary>
        /// Values in file order; index 0 is the first value line.
        /// </summary>
        private List<double> data = new List<double>();

        #region -- constructor --

        public OuterInData(int number)
        {
            this.number = number;
        }

        #endregion

        #region -- interface(IDataObject) --

        /// <summary>
        /// Keeps the number only; the new entry has no values.
        /// </summary>
        public OuterInData Clone()
        {
            return new OuterInData(number);
        }

        /// <summary>
        /// 외부 유입 데이터 파일(OuterIn.dat)을 파싱한다.
        /// (COSFIM v3.0.0 >= )
        /// </summary>
        public void Parse(string[] fileData, ref int indexer)
        {
            // Values are appended without clearing the list, so parsing into the same entry twice
            // joins both sets.
            try
            {
                string[] datum = null;
                // 자료 갯수
                datum = ValidateHelper.Validate(fileData, ref indexer, 1);
                int count = int.Parse(datum[0]);
                for (int i = 0; i < count; i++)
                {
                    datum = ValidateHelper.Validate(fileData, ref indexer, 2);
                    // Each line needs at least two tokens and the first is ignored, so "7 12.5"
                    // stores 12.5 whatever the 7 is.
                    data.Add(double.Parse(datum[1]));
                }
            }
            catch (System.Exception ex)
            {
                throw new IOException(ex.Message, ex, indexer);
            }
        }

        /// <summary>
        /// 외부 유입 데이터 파일(OuterIn.dat) 양식
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            //
            builder.Append(number);
            builder.AppendLine();
            builder.Append(data.Count);
            builder.AppendLine();
            for (int i = 0; i < data.Count; i++)
            {
                // Sequence numbers are generated again from 1, so values read with numbering 7 and
                // 8 are written back as 1 and 2.
                builder.Append(i + 1);
                builder.Append(" ");
                builder.Append(data[i].ToString());
                builder.AppendLine();
            }
            return builder.ToString();
        }

        #endregion

        #region -- properties --

        /// <summary>
        /// Gets or sets the station number written at the top of the section.
        /// </summary>
        public int Name
        {
            get { return number; }
            set { number = value; }
        }

        public int Count
        {
            get { return data.Count; }
        }

        /// <summary>
        /// The live list; changes made through it show up in Count, the indexer and ToString.
        /// </summary>
        public List<double> DataList
        {
            get { return data; }
        }

        #endregion

        #region -- indexer --

        /// <summary>
        /// 자료 인덱서
        /// </summary>
        /// <param name="index">년월일시만-1("연월일시"는 94/06/09/36에 해당되며 즉 인덱스는 35, "기준수문곡선" 인덱스는 36)</param>
        /// <returns></returns>
        public double this[int index]
        {
            get { return data[index]; }
            set { data[index] = value; }
        }

        #endregion
    }
}
