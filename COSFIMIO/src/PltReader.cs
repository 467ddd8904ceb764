/*
 * Reads a file of marker-led groups into a list of PltDataCollection, one collection per "=>"
 * line. Each collection holds one PltData for each data line that follows its marker. The marker
 * line's fourth field gives the group's line count. Every data line is split into fields mapped by
 * position onto rainfall, water level, inflow, outflow, output and dam values. Numbers go through
 * Validation, and dates go through DateParse on top of the Year given to the constructor. After
 * parsing, results are read through the indexer or PltList.
 */
using System;
using System.Collections.Generic;
using DRARODOR.COSFIM;
using DRARODOR.Data;

namespace COSFIM.IO
{
    /// <summary>
    /// SiteName.PLT 파일을 읽기 위한 Reader 입니다.
    /// </summary>
    public class PltReader : BaseReader
    {

        /// <summary>
        /// Holds one entry per marker line, in file order.
        /// </summary>
        private List<PltDataCollection> list = new List<PltDataCollection>();

        /// <summary>
        /// PltReader 클래스의 생성자입니다.
        /// </summary>
        /// <param name="filePath">Plt 파일의 경로</param>
        /// <param name="year">해당 Plt의 연도</param>
        public PltReader(string filePath, int year)
            : base(filePath, year)
        { }

        /// <summary>
        /// Plt 파일을 파싱해주는 메서드 입니다.
        /// </summary>
        protected override void Parse()
        {
            ValiDateLines();
            string line = null;
            string[] blocks = null;

            while (EntryPoint != Lines.Length)
            {
                PltDataCollection data = new PltDataCollection();
                // Searches for the next line holding "=>". If the cursor is at the end after the
                // search, parsing stops and no collection is added for it.
                line = GetLine("=>");
                if (EntryPoint == Lines.Length)
                    return;

                blocks = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                string text = blocks[3].Split(new char[] { ',' })[0];
                int loopPoint = 0;
                loopPoint = int.Parse(text) - 1;
                // Marker lines containing 하도 have one extra data line, so "3," on such a line
                // reads 4 lines.
                if (line.IndexOf("하도") > -1) ++loopPoint;

                // When two collections are already stored, the third group reads a single line,
                // whatever its count says.
                if (list.Count == 2) loopPoint = 0;

                for (int i = 0; i <= loopPoint; i++)
                {
                    line = GetLine();
                    blocks = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    PltData pltData = new PltData();

                    // Fields are mapped by fixed position, so a line with fewer than 25 fields
                    // throws when indexed. The int casts truncate the validated doubles.
                    pltData.RainFall.Number = (int)Validation(blocks[0]);
                    pltData.RainFall.Obs = Validation(blocks[1]);
                    pltData.RainFall.Forecast = Validation(blocks[2]);
                    pltData.RainFall.Add = Validation(blocks[3]);
                    // Each date starts at 1 January 00:00 of Year, and DateParse then fills in its
                    // month, day, hour and minute from the field.
                    pltData.RainFall.StartTime = new SimpleDateTime(Year, 1, 1, 0, 0);
                    DateParse(blocks[4], pltData.RainFall.StartTime);
                    pltData.RainFall.ContinuanceTime = Validation(blocks[5]);
                    pltData.RainFall.Pattern = (int)Validation(blocks[6]);

                    pltData.WaterLevel.Current = Validation(blocks[7]);
                    pltData.WaterLevel.Max = Validation(blocks[8]);
                    pltData.WaterLevel.Generate = new SimpleDateTime(Year, 1, 1, 0, 0);
                    DateParse(blocks[9], pltData.WaterLevel.Generate);

                    pltData.Inflow.Current = Validation(blocks[10]);
                    pltData.Inflow.Obs = Validation(blocks[11]);
                    pltData.Inflow.Forecast = Validation(blocks[12]);
                    pltData.Inflow.Max = Validation(blocks[13]);
                    pltData.Inflow.Generate = new SimpleDateTime(Year, 1, 1, 0, 0);
                    DateParse(blocks[14], pltData.Inflow.Generate);

                    pltData.Outflow.Current = Validation(blocks[15]);
                    pltData.Outflow.Obs = Validation(blocks[16]);
                    pltData.Outflow.Forecast = Validation(blocks[17]);
                    pltData.Outflow.Max = Validation(blocks[18]);
                    pltData.Outflow.Generate = new SimpleDateTime(Year, 1, 1, 0, 0);
                    DateParse(blocks[19], pltData.Outflow.Generate);

                    pltData.Output.Max = Validation(blocks[20]);
                    pltData.Output.Real = Validation(blocks[21]);
                    pltData.Output.Rate = Validation(blocks[22]);
                    pltData.Output.Coefficient = Validation(blocks[23]);

                    pltData.RoDamNumber = (int)Validation(blocks[24]);

                    // Fields 25 to 45 are optional. Any line with more than 25 fields must carry
                    // all 46, and a line without them leaves DamData as created.
                    if (blocks.Length > 25)
                    {
                        pltData.DamData.BaseFlux = Validation(blocks[25]);
                        pltData.DamData.TotalInFlux = Validation(blocks[26]);
                        pltData.DamData.TotalOutFlux = Validation(blocks[27]);
                        pltData.DamData.PreRainfallWaterLevel = Validation(blocks[28]);
                        pltData.DamData.PreRainfallDate = new SimpleDateTime(Year, 1, 1, 0, 0);
                        DateParse(blocks[29], pltData.DamData.PreRainfallDate);
                        pltData.DamData.OutPreWaterLevel = Validation(blocks[30]);
                        pltData.DamData.OutPreDate = new SimpleDateTime(Year, 1, 1, 0, 0);
                        DateParse(blocks[31], pltData.DamData.OutPreDate);
                        pltData.DamData.OutEndWaterLevel = Validation(blocks[32]);
                        pltData.DamData.OutEndDate = new SimpleDateTime(Year, 1, 1, 0, 0);
                        DateParse(blocks[33], pltData.DamData.OutEndDate);
                        pltData.DamData.ApplyFlux = Validation(blocks[34]);
                        pltData.DamData.ApplyDate = new SimpleDateTime(Year, 1, 1, 0, 0);
                        DateParse(blocks[35], pltData.DamData.ApplyDate);
                        pltData.DamData.WaterGateFlux = Validation(blocks[36]);
                        pltData.DamData.FloodValue = Validation(blocks[37]);
                        pltData.DamData.FloodRate = Validation(blocks[38]);
                        pltData.DamData.UseRate = Validation(blocks[39]);
                        pltData.DamData.OutRate = Validation(blocks[40]);
                        pltData.DamData.UnderCurrentRate = Validation(blocks[41]);
                        pltData.DamData.CurrentPow = Validation(blocks[42]);
                        pltData.DamData.CurrentGate = Validation(blocks[43]);
                        pltData.DamData.MaxPow = Validation(blocks[44]);
                        pltData.DamData.MaxGate = Validation(blocks[45]);
                    }
                    data.Add(pltData);

                }
                list.Add(data);
            }
        }

        /// <summary>
        /// 문자열을 날짜로 변환해주는 메서드 입니다.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="time"></param>
        private void DateParse(string text, SimpleDateTime time)
        {
            // "00000000" marks a missing date and sets it to DateTime.MinValue. Any other text is
            // read as MMDDHHmm, so "07151430" gives July 15 at 14:30.
            if (text != "00000000")
            {
                time.Month = int.Parse(text.Substring(0, 2));
                time.Day = int.Parse(text.Substring(2, 2));
                // The hour is added to Date rather than assigned. This yields the right hour
                // because the time starts at 00:00, so an hour of 14 gives 14:00.
                time.Date = time.Date.AddHours(int.Parse(text.Substring(4, 2)));
                time.Minute = int.Parse(text.Substring(6, 2));
            }
            else
            {
                time.Date = DateTime.MinValue;
            }
        }

        /// <summary>
        /// 인자로 받은 문자열의 유효성을 검토하고 유효한 double형을 반환하는 메서드 입니다.
        /// </summary>
        /// <param name="text">유효성을 검토할 문자열</param>
        /// <returns>유효한 double 형 값</returns>
        internal static double Validation(string text)
        {
            double value;
            // Unparsable text and NaN both become 0, so a bad field never stops a line from being
            // read. For example, "abc" gives 0.
            if (double.TryParse(text, out value))
            {
                if (double.IsNaN(value))
                    value = 0;
                return value;
            }
            else
                return 0;
        }

        /// <summary>
        ///  PltDataCollection을 반환하는 인덱서 입니다.
        /// </summary>
        /// <param name="index">인덱서의 위치</param>
        /// <returns>PltDataCollection</returns>
        public PltDataCollection this[int index]
        {
            // The index follows marker order in the file.
            get { return list[index]; }
        }

        /// <summary>
        ///  PltDataCollection List를 반환하는 속성 입니다.
        /// </summary>
        public List<PltDataCollection> PltList
        {
            // Returns the reader's own list object rather than a copy.
            get { return list; }
        }
    }
}
