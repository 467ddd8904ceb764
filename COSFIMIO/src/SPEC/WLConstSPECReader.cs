/*
 * Parses a table of water levels by station name and calendar date. The first line read lists the
 * boundary dates as month/day tokens, and each later row gives a name followed by one value per
 * boundary. GetDates selects the boundaries inside a month/day range and adds the preceding
 * boundary so the range start is covered. When none lie inside, it falls back to the single
 * boundary whose interval holds the range. Date compares month, then day, so every comparison
 * ignores the year.
 */
using System;
using System.Collections.Generic;

namespace COSFIM.IO.SPEC
{
    public class WLConstSPECReader : BaseSPECReader<WLConstSPECData>
    {
        /// <summary>
        /// Boundary dates in column order; each row's WL array is indexed the same way.
        /// </summary>
        private List<Date> dateList = new List<Date>();


        public WLConstSPECReader(string filePath)
            : base(filePath)
        {
        }

        protected override void Parse()
        {
            this.ValiDateLines();

            string line = this.GetLine(1);
            string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);


            // Token 0 is not a date. A token such as "6/21" becomes Date(6, 21), so each later
            // token needs a '/' with integers on both sides.
            for (int i = 1; i < words.Length; i++)
            {
                string[] dateWords = words[i].Split(new char[] { '/' });

                Date date = new Date(Int32.Parse(dateWords[0]), Int32.Parse(dateWords[1]));
                dateList.Add(date);
            }

            while (this.EntryPoint != Lines.Length)
            {
                line = this.GetLine();
                words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                // Blank or one-token lines are skipped; WL slots beyond the values given stay 0.
                if (words.Length > 1)
                {
                    WLConstSPECData data = new WLConstSPECData(words[0], dateList.Count);

                    for (int i = 1; i < words.Length; i++)
                    {
                        data.WL[i - 1] = Double.Parse(words[i]);
                    }
                    this.List.Add(data);
                }
            }
        }

        public struct DateResult
        {
            public Date Date;
            public double Value;
            public DateResult(Date date, double value)
            {
                Date = date;
                Value = value;
            }
        }

        /// <summary>
        /// 지정된 시작시간과 종료시간 사이에 들어있는 DateResult 리스트를 반환한다.
        /// </summary>
        public List<DateResult> GetDates(string name, DateTime start, DateTime end)
        {
            // With the boundaries 6/1, 6/21 and 9/21 and the range 6/10 to 7/1, only 6/21 lies
            // inside. It is the first hit and not at index 0, so 6/1 is added before it, giving
            // [6/1, 6/21] with WL[0] and WL[1].
            List<DateResult> dateResultList = new List<DateResult>(this.dateList.Count);
            // An unknown name throws ArgumentException from the indexer.
            WLConstSPECData refData = this[name];
            Date startDate = new Date(start.Month, start.Day);
            Date endDate = new Date(end.Month, end.Day);


            // Every boundary date, including the last, is checked in this loop.
            for (int i = 0; i < this.dateList.Count; i++)
            {
                Date refDate = dateList[i];
                if (startDate <= refDate && refDate <= endDate)
                {
                    if (dateResultList.Count == 0)
                    {
                        // The preceding boundary is added only once, before the first in-range
                        // boundary; a hit at index 0 has no predecessor.
                        if (i > 0)
                        {
                            dateResultList.Add(new DateResult(dateList[i - 1], refData.WL[i - 1]));
                        }

                    }

                    dateResultList.Add(new DateResult(refDate, refData.WL[i]));
                }

            }
            // With no boundary inside the range, take 7/1 to 8/1 and the boundaries above: the
            // pair 6/21 and 9/21 holds it, so only 6/21 with WL[1] is returned. When no pair holds
            // the range, the list stays empty.
            if (dateResultList.Count == 0)
            {
                for (int i = 0; i < this.dateList.Count - 1; i++)
                {
                    Date refDate = dateList[i];
                    Date refNextDate = dateList[i + 1];

                    if (refDate <= startDate && endDate <= refNextDate)
                    {
                        dateResultList.Add(new DateResult(refDate, refData.WL[i]));
                        break;
                    }
                }
            }

            return dateResultList;
        }

        public Date GetDate(int index)
        {
            return this.dateList[index];
        }

        public WLConstSPECData this[string name]
        {
            get
            {
                foreach (WLConstSPECData data in List)
                {
                    if (data.Name == name)
                        return data;
                }
                throw new ArgumentException("지정한 이름을 올바른 수위국 이름이 아닙니다.");
            }
        }

    }

    public struct WLConstSPECData
    {
        public string Name;

        public double[] WL;

        public WLConstSPECData(string name, int WLCount)
        {
            this.Name = name;
            WL = new double[WLCount];
        }
    }

    /// <summary>
    /// 날짜
    /// </summary>
    public struct Date
    {
        public int Month;
        public int Day;

        public Date(int month, int day)
        {
            this.Month = month;
            this.Day = day;
        }

        /// <summary>
        /// Compares month first, then day: Month 7 Day 1 is &gt;= Month 6 Day 30.
        /// </summary>
        public static bool operator >=(Date a, Date b)
        {
            if (a.Month > b.Month)
                return true;
            if (a.Month == b.Month && (a.Day >= b.Day))
                return true;

            return false;
        }

        public static bool operator <=(Date a, Date b)
        {
            if (a.Month < b.Month)
                return true;
            if (a.Month == b.Month && (a.Day <= b.Day))
                return true;

            return false;
        }

        /// <summary>
        /// Builds a DateTime in the given year, so 2/29 throws ArgumentOutOfRangeException in a
        /// non-leap year.
        /// </summary>
        public double ToOADate(int year)
        {
            return new DateTime(year, this.Month, this.Day).ToOADate();
        }
    }
}
