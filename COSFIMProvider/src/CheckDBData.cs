/*
 * Aligns a time-series table to a regular grid of timeUnit minutes that runs from a start time to
 * a current time. Rows that fall on a grid slot are copied, rows between slots are skipped, and an
 * empty slot gets a filler row. The source's column 0 holds yyyyMMddHHmm text, and the result's
 * column 0 is rewritten as yyyy-MM-dd HH:mm. The merge only works if the source rows are sorted by
 * time.
 */
using System;
using DRARODOR.Data;

using System.Data;

namespace COSFIM.Provider
{
	internal class CheckDBData
	{
		public static DataTable Invoke(DataTable srcTable, SimpleDateTime startDateTime, SimpleDateTime currentTime, int timeUnit, int nullValue)
		{
			DataTable result = srcTable.Clone();

			SimpleDateTime index = null;
			SimpleDateTime indexLast = null;

			// For daily data (1440 minutes) the grid starts and ends at 12:00 on the given dates;
			// for other units it starts at the start time itself.
			if (timeUnit != 1440)
				index = new SimpleDateTime(startDateTime.Date);
			else
				index = SimpleDateTime.Parse(startDateTime.ToString("yyyyMMdd") + "1200");
				

			if (timeUnit != 1440)
				indexLast = new SimpleDateTime(currentTime.Date);
			else
				indexLast = SimpleDateTime.Parse(currentTime.ToString("yyyyMMdd") + "1200");

			

			SimpleDateTime compareDate;
			DataRow addRow, originalRow = null;
			int address = 0;

			// Walks the grid slot and the source row pointer together. A row earlier than the slot
			// (flag 1) is skipped, an equal row is copied with DBNull cells set to nullValue, and
			// a later row leaves the slot filled with nullValue. Example with 60 minutes from
			// 10:00 and rows at 10:00 and 12:00: 10:00 is copied, 11:00 is filler, 12:00 is
			// copied.
			while (DateTime.Compare(index.Date, indexLast.Date) <= 0)
			{
				if (address >= srcTable.Rows.Count)
				{
					DateTime d = index.Date;
					// Once the rows run out, the comparison time is one hour past the slot, so
					// every remaining slot takes the filler branch.
					compareDate = new SimpleDateTime(d.AddHours(1));
				}
				else
				{
					originalRow = srcTable.Rows[address];
					// Short time strings are padded with zeros, so yyyyMMddHH is read as
					// yyyyMMddHH00.
					compareDate = SimpleDateTime.Parse(originalRow[0].ToString().PadRight(12, '0'));
				}
					
				int flag = DateTime.Compare(index.Date, compareDate.Date);

				if (flag == 1)
				{
					address++;
				}
				else if (flag == 0)
				{
					addRow = result.NewRow();

					for (int i = 0; i < srcTable.Columns.Count; i++)
						if (originalRow[i] is DBNull)
							addRow[i] = nullValue;
						else
							addRow[i] = originalRow[i];

					result.Rows.Add(addRow);
					index.Date = index.Date.AddMinutes(timeUnit);
					address++;
				}
				else if (flag == -1)
				{					
					addRow = result.NewRow();
					addRow[0] = index.ToString("yyyyMMddHHmm");

					for (int i = 1; i < srcTable.Columns.Count; i++)
						addRow[i] = nullValue;

					result.Rows.Add(addRow);
					index.Date = index.Date.AddMinutes(timeUnit);					
				}
			}

			foreach (DataRow item in result.Rows)
			{
				string str = item[0].ToString().PadRight(12, '0');
				item[0] = SimpleDateTime.Parse(str).Date.ToString("yyyy-MM-dd HH:mm");
				
			}

			return result;
		}

		public static DataTable Invoke(DataTable srcTable, SimpleDateTime startDateTime, SimpleDateTime currentTime, int timeUnit)
		{
			// Uses 999 as the value for missing cells.
			return Invoke(srcTable, startDateTime, currentTime, timeUnit, 999);
		}
	}
}
