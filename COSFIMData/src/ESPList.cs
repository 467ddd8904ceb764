/*
 * Reads and writes a list of ESP entries, each a timestamp and a rate, in a line-based text form.
 * Parse reads a count line, then that many lines of year, month, day, hour, minute and rate.
 * ToString writes a #ESP# header, the count and one line per entry. CurrentDate comes from the
 * parent River.
 */
using System.Collections.Generic;
using System.Text;
using DRARODOR.Data;

namespace COSFIM.Data
{
    /// <summary>
    /// ESPList
    /// </summary>
    public class ESPList : List<ESP>, IDataObject
    {
        /// <summary>
        /// Supplies CurrentDate; neither Parse nor ToString uses it.
        /// </summary>
        River parent;

        #region 생성자

        public ESPList(River parent)
        {
            this.parent = parent;
        }
        #endregion

        #region Method

        /// <summary>
        /// Clears the list, then moves the caller's indexer past every line read so parsing can
        /// continue after this block; errors are not wrapped here.
        /// </summary>
        public void Parse(string[] fileData, ref int indexer)
        {
            Clear();

            string[] text = ValidateHelper.Validate(fileData, ref indexer, 1);

            int count = int.Parse(text[0]);

            for (int i = 0; i < count; i++)
            {
                text = ValidateHelper.Validate(fileData, ref indexer, 6);

                int year = int.Parse(text[0]);
                int month = int.Parse(text[1]);
                int day = int.Parse(text[2]);
                int hour = int.Parse(text[3]);
                int min = int.Parse(text[4]);

                ESP esp = new ESP(new SimpleDateTime(year, month, day, hour, min), double.Parse(text[5]));
                Add(esp);
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.AppendLine("#ESP#");
            builder.AppendLine(Count.ToString());

            foreach (ESP item in this)
            {
                builder.AppendLine(item.ToString());
            }            

            return builder.ToString();
        }
        #endregion

        #region 속성

        public SimpleDateTime CurrentDate
        {
            // Read through the parent on each access, so a parent River is required.
            get { return parent.CurrentTime; }
        }
        #endregion
    }

    /// <summary>
    /// ESP
    /// </summary>
    public class ESP : IDataObject
    {
        SimpleDateTime current;
        double rate;

        public ESP()
        {
        }

        public ESP(SimpleDateTime current, double rate)
        {
            this.current = current;
            this.rate = rate;
        }

        #region Method

        public override string ToString()
        {
            // Month, day, hour and minute are padded to two digits and the rate gets three
            // decimals, so 7 becomes 07 and 2.5 becomes 2.500.
            return string.Format("{0} {1} {2} {3} {4} {5}",
                this.Current.Year, this.Current.Month.ToString("00"), this.Current.Day.ToString("00"),
                this.Current.Hour.ToString("00"), this.Current.Minute.ToString("00"), this.Rate.ToString("0.000"));
        }
        #endregion

        #region 속성

        public SimpleDateTime Current
        {
            get { return current; }
            set { current = value; }
        }

        public double Rate
        {
            get { return rate; }
            set { rate = value; }
        }
        #endregion
    }
}
