/*
 * Writes one text line for each row of DataSet table 2. Each line starts with that row's timestamp
 * as month, day, hour and minute. It continues with three fixed-width values from the same row
 * index of table 2 and of every later table. Tables 0 and 1 are not written. Every table from
 * index 2 on is read at table 2's row index, so each must have at least as many rows as table 2.
 */
using System;
using System.Linq;
using System.Text;
using DRARODOR.Data;
using System.Data;

namespace COSFIM.IO
{
    /// <summary>
    /// Dam.Txt를 출력합니다.
    /// </summary>
    public class DamWriter : BaseWriter
    {
        /// <summary>
        /// DamWriter 클래스의 생성자 입니다.
        /// </summary>
        /// <param name="filePath">생성할 파일의 경로</param>
        /// <param name="startDate">계산 시작 일시</param>
        /// <param name="currentDate">계산 종료 일시</param>
        public DamWriter(string filePath, SimpleDateTime startDate,SimpleDateTime currentDate)
            : base(filePath, startDate, currentDate)
        { }

        /// <summary>
        /// 파일을 SPEC 정보에 따라 씁니다.
        /// </summary>
        public override void Write()
        {
            StringBuilder builder = new StringBuilder();
            // With fewer than three tables there is nothing to write, but the empty builder is
            // still passed to Writer.
            if (DataSet.Tables.Count < 3)
            {
                Writer.Write(builder.ToString());
                return;
            }
            try
            {
                for (int index = 0; index < DataSet.Tables[2].Rows.Count; index++)
                {
                    // Column 0 of table 2 holds the time text. Only table 2's time is written,
                    // even though later tables contribute values to the same line.
                    SimpleDateTime time = new SimpleDateTime(Convert.ToString(DataSet.Tables[2].Rows[index][0]));
                    builder.AppendFormat("{0} ", time.Month.ToString("00"));
                    builder.AppendFormat("{0} ", time.Day.ToString("00"));
                    builder.AppendFormat("{0} ", time.Hour.ToString("00"));
                    builder.AppendFormat("{0} ", time.Minute.ToString("00"));

                    for (int tableIndex = 2; tableIndex < DataSet.Tables.Count; tableIndex++)
                    {
                        DataRow row = DataSet.Tables[tableIndex].Rows[index];
                        double value = 0;
                        // A DBNull column is written as 0. Column 1 uses four decimals and columns
                        // 2 and 3 use three, each right-aligned in 11 characters, so 12.5 becomes
                        // "    12.5000".
                        if (!(row[1] is DBNull))
                            value = Convert.ToDouble(row[1]);
                        builder.AppendFormat("{0,11} ", value.ToString("0.0000"));

                        value = row[2] is DBNull ? 0 : Convert.ToDouble(row[2]);
                        builder.AppendFormat("{0,11} ", value.ToString("0.000"));

                        value = row[3] is DBNull ? 0 : Convert.ToDouble(row[3]);
                        builder.AppendFormat("{0,11} ", value.ToString("0.000"));
                    }
                    builder.AppendLine();
                }
                Writer.Write(builder.ToString());
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
