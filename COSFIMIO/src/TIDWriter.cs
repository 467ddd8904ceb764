/*
 * Writes the "수위관측소" table of DataSet as text, one line per row, stopping at the first row whose
 * time is later than CurrentDate. Each line holds the row's year, month, day, hour and minute,
 * then the value in the table's last column.
 */
using System;
using System.Text;
using DRARODOR.COSFIM;
using System.Data;
using DRARODOR.Data;

namespace COSFIM.IO
{
    public class TIDWriter : BaseWriter
    {
        public TIDWriter(string filePath, SimpleDateTime startDate, SimpleDateTime currentDate)
            : base(filePath, startDate, currentDate)
        {
        }

        public override void Write()
        {
            System.Data.DataRow row;
            System.Text.StringBuilder builder = new StringBuilder();
            try
            {
                double value = 0.0;

                System.Data.DataTable table = this.DataSet.Tables["수위관측소"];
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    row = table.Rows[i];

                    // Column 0 holds the time text that SimpleDateTime parses.
                    DateTime refTime = (new SimpleDateTime(row[0].ToString())).Date;
                    // Rows are read in table order, and the first row past CurrentDate ends the
                    // output, so no row after it is written.
                    if (refTime > CurrentDate.Date)
                    {
                        break;
                    }

                    // The year is padded to four digits; month, day, hour and minute have no
                    // leading zero, so month 3 is written as 3.
                    builder.AppendFormat("{0} ", refTime.Year.ToString("0000"));
                    builder.AppendFormat("{0} ", refTime.Month.ToString("#0"));
                    builder.AppendFormat("{0} ", refTime.Day.ToString("#0"));
                    builder.AppendFormat("{0} ", refTime.Hour.ToString("#0"));
                    builder.AppendFormat("{0} ", refTime.Minute.ToString("#0"));

                    object rainValue = row[(table.Columns.Count - 1)];

                    // A DBNull value, or a table with only the time column, writes 0.00; the &
                    // evaluates both sides.
                    if ((rainValue is DBNull) == false & table.Columns.Count > 1)
                    {
                        value = Convert.ToDouble(rainValue);
                    }
                    else
                    {
                        value = 0.0;
                    }
                    // A value of 1.5 becomes "1.50" right-aligned in 11 characters, followed by a
                    // space.
                    builder.AppendFormat("{0,11} ", value.ToString("#0.00"));
                    builder.AppendLine();
                }


                // The whole text is built first and written in one call, so an exception during
                // formatting leaves Writer untouched.
                this.Writer.Write(builder.ToString());

            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
