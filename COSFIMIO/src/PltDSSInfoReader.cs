/*
 * Extracts one decision-point summary from a result file into a DSSInfo. The lines are cleaned
 * first, then read in a fixed sequence. Two keyed searches locate the decision-point line and the
 * rainfall line, and the values after each are taken from the next lines in order. Most values are
 * the last token of their line. The paired maximum lines give two values, taken from the
 * third-last and last tokens. Dates are built from eight-digit text within Year.
 */
using System;
using System.Collections.Generic;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    public class PltDSSInfoReader : BaseReader
    {
        private DSSInfo dssInfo;

        public PltDSSInfoReader(string filePath, int year)
            : base(filePath, year)
        {
        }

        /// <summary>
        /// Hides the base method instead of overriding it, and also passes each trimmed nonblank
        /// line through ValiDateLine before keeping it.
        /// </summary>
        protected void ValiDateLines()
        {
            Lines = Reader.ReadLines();

            string temp;
            List<string> list = new List<string>();
            for (int i = 0; i < Lines.Length; i++)
            {
                temp = Lines[i].Trim();
                if (!String.IsNullOrEmpty(temp))
                {
                    temp = ValiDateLine(temp);
                    list.Add(temp);
                }
            }

            Lines = list.ToArray();
        }

        protected override void Parse()
        {
            ValiDateLines();
            DSSInfoParse();
        }

        private void DSSInfoParse()
        {
            // Resets the shared cursor so the searches below start at the first line.
            EntryPoint = 0;

            string line = GetLine("의사결정 지점");
            // When the method returns here, DSSInfo stays null.
            if (String.IsNullOrEmpty(line))
                return;

            string[] arr = line.Split(new char[] { ' ', '\t' }
                , StringSplitOptions.RemoveEmptyEntries);

            dssInfo = new DSSInfo();
            // The name is the fourth-last token and the code the last; Int32.Parse throws on a
            // non-numeric code.
            dssInfo.Name = arr[arr.Length - 4];
            dssInfo.Code = Int32.Parse(arr[arr.Length - 1]);

            // The first line after the decision point containing "강우량" is used. "총강우량" also
            // contains it, so the total must come after this line for the two searches to find
            // different lines.
            line = GetLine("강우량");
            arr = line.Split(new char[] { ' ', '\t' }
                , StringSplitOptions.RemoveEmptyEntries);
            dssInfo.Rainfall = Validation(arr[arr.Length - 1]);

            line = GetLine();
            arr = line.Split(new char[] { ' ', '\t' }
                , StringSplitOptions.RemoveEmptyEntries);
            dssInfo.WaterLevel = Validation(arr[arr.Length - 1]);

            line = GetLine();
            arr = line.Split(new char[] { ' ', '\t' }
                , StringSplitOptions.RemoveEmptyEntries);
            dssInfo.Flux = Validation(arr[arr.Length - 1]);
            
            line = GetLine("총강우량");
            arr = line.Split(new char[] { ' ', '\t' }
                , StringSplitOptions.RemoveEmptyEntries);
            dssInfo.TotalRainfall = Validation(arr[arr.Length - 1]);

            line = GetLine();
            arr = line.Split(new char[] { ' ', '\t' }
                , StringSplitOptions.RemoveEmptyEntries);
            // Index 0 comes from the third-last token and index 1 from the last, and the same
            // pairing holds for the dates and MaxFlux below.
            dssInfo.MaxWaterLevel[0] = Validation(arr[arr.Length - 3]);
            dssInfo.MaxWaterLevel[1] = Validation(arr[arr.Length - 1]);

            line = GetLine();
            arr = line.Split(new char[] { ' ', '\t' }
                , StringSplitOptions.RemoveEmptyEntries);
            // Each date starts at midnight on January 1 of Year before DateParse fills it in.
            dssInfo.MaxWaterLevelDate[0] = new DRARODOR.Data.SimpleDateTime(Year, 1, 1, 0, 0);
            DateParse(arr[arr.Length - 3], dssInfo.MaxWaterLevelDate[0]);
            dssInfo.MaxWaterLevelDate[1] = new DRARODOR.Data.SimpleDateTime(Year, 1, 1, 0, 0);
            DateParse(arr[arr.Length - 1], dssInfo.MaxWaterLevelDate[1]);

            line = GetLine();
            arr = line.Split(new char[] { ' ', '\t' }
                , StringSplitOptions.RemoveEmptyEntries);
            dssInfo.MaxFlux[0] = Validation(arr[arr.Length - 3]);
            dssInfo.MaxFlux[1] = Validation(arr[arr.Length - 1]);

            line = GetLine();
            arr = line.Split(new char[] { ' ', '\t' }
                , StringSplitOptions.RemoveEmptyEntries);
            dssInfo.MaxFluxDate[0] = new DRARODOR.Data.SimpleDateTime(Year, 1, 1, 0, 0);
            DateParse(arr[arr.Length - 3], dssInfo.MaxFluxDate[0]);
            dssInfo.MaxFluxDate[1] = new DRARODOR.Data.SimpleDateTime(Year, 1, 1, 0, 0);
            DateParse(arr[arr.Length - 1], dssInfo.MaxFluxDate[1]);
        }

        /// <summary>
        /// Reads MMDDHHmm. Example: "06251430" gives June 25, 14 hours added to midnight, minute
        /// 30. "00000000" sets DateTime.MinValue. Text shorter than eight characters makes
        /// Substring throw.
        /// </summary>
        private void DateParse(string text, DRARODOR.Data.SimpleDateTime time)
        {
            if (text != "00000000")
            {
                time.Month = Int32.Parse(text.Substring(0, 2));
                time.Day = Int32.Parse(text.Substring(2, 2));
                // Hours are added because the time starts at hour 0, so the result lands on the
                // set day.
                time.Date = time.Date.AddHours(Int32.Parse(text.Substring(4, 2)));
                time.Minute = Int32.Parse(text.Substring(6, 2));
            }
            else
                time.Date = DateTime.MinValue;
        }

        /// <summary>
        /// Non-numeric text becomes 0, so a missing value cannot be told from a real zero.
        /// </summary>
        private double Validation(string text)
        {
            double val;
            if (Double.TryParse(text, out val))
                return val;
            return 0;
        }

        public DSSInfo DSSInfo
        {
            get { return dssInfo; }
        }
    }

    /// <summary>
    /// Holds one decision point's current values and two-slot maximum values with their dates.
    /// </summary>
    public class DSSInfo
    {
        private string name;
        private int code;

        private double rainfall;
        private double waterLevel;
        private double flux;
        private double totalRainfall;
        /// <summary>
        /// The arrays are allocated with two slots when the object is created, so the parser can
        /// write both indices directly; the setters replace them.
        /// </summary>
        private double[] maxWaterLevel = new double[2];
        private DRARODOR.Data.SimpleDateTime[] maxWaterLevelDate = new DRARODOR.Data.SimpleDateTime[2];
        private double[] maxFlux = new double[2];
        private DRARODOR.Data.SimpleDateTime[] maxFluxDate = new DRARODOR.Data.SimpleDateTime[2];

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int Code
        {
            get { return code; }
            set { code = value; }
        }

        public double Rainfall
        {
            get { return rainfall; }
            set { rainfall = value; }
        }

        public double WaterLevel
        {
            get { return waterLevel; }
            set { waterLevel = value; }
        }

        public double Flux
        {
            get { return flux; }
            set { flux = value; }
        }

        public double TotalRainfall
        {
            get { return totalRainfall; }
            set { totalRainfall = value; }
        }

        public double[] MaxWaterLevel
        {
            get { return maxWaterLevel; }
            set { maxWaterLevel = value; }
        }

        public DRARODOR.Data.SimpleDateTime[] MaxWaterLevelDate
        {
            get { return maxWaterLevelDate; }
            set { maxWaterLevelDate = value; }
        }

        public double[] MaxFlux
        {
            get { return maxFlux; }
            set { maxFlux = value; }
        }

        public DRARODOR.Data.SimpleDateTime[] MaxFluxDate
        {
            get { return maxFluxDate; }
            set { maxFluxDate = value; }
        }
    }
}
