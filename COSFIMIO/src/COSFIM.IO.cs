/*
 * Reads whitespace-separated text lines into rows of numbers, writes tabular data back out as
 * fixed-width text, and loads dam discharge decision rows into a DataTable. DataReader drops the
 * first four tokens of each line, keeps the rest as doubles, and adds one Data object to the base
 * DataSet. DataWriter builds all output in a StringBuilder from up to three DataSet tables,
 * pairing their rows by the same index, and writes it in a single call once every row is done.
 * DamDischargeDetermination keeps the values passed to its constructor and fills its own 11-column
 * table from a string array. It starts 13 lines past a given index and stops at a line containing
 * "**". The enums and structs at the end only hold values and have no logic.
 */
namespace COSFIM.IO
{
    using System;
    using System.Text;
    using System.Data;

    using DRARODOR.Data;
    using DRARODOR.COSFIM;
    using COSFIM.IO.SPEC;

    public class DataReader : BaseReader
    {
        public DataReader(string filePath)
            : base(filePath)
        { }

        /// <summary>
        /// Reads from the base reader's current position until EntryPoint equals Lines.Length. The
        /// loop therefore ends only if each GetLine call moves EntryPoint forward.
        /// </summary>
        protected override void Parse()
        {
            base.ValiDateLines();

            // The first line is read and then overwritten in the loop without being used, so it is
            // consumed as a header and never becomes a row.
            string line = this.GetLine();

            Data data = new Data();
            // Row index into data; rows are stored at 0, 1, 2 and onward in line order.
            int i = 0;

            while (base.EntryPoint != base.Lines.Length)
            {
                line = base.GetLine();

                // A run of spaces and tabs counts as one separator, so how columns are aligned in
                // the file does not change the tokens.
                string[] lineDatas = line.Split(new char[] { ' ', '\t' },
                    StringSplitOptions.RemoveEmptyEntries);
                DRARODOR.COSFIM.DataRow dataRow = new DRARODOR.COSFIM.DataRow();

                double value;

                // Tokens 0 to 3 are skipped, so only values from the fifth token on reach the row.
                // For "a b c d 1.5 abc 2" the row becomes 1.5, 0, 2, and a line with four or fewer
                // tokens yields an empty row.
                for (int j = 4; j < lineDatas.Length; j++)
                {
                    if (double.TryParse(
                        lineDatas[j],
                        out value))
                    {
                        dataRow.Add(value);
                    }
                    else
                    {
                        // A token that is not a double is stored as 0 instead of failing the line,
                        // so the row always has one value per token after the fourth.
                        dataRow.Add(0);
                    }
                }

                data[i] = dataRow;
                i++;
            }

            // All rows go into one Data object, which is added to the DataSet once, after the last
            // line.
            base.DataSet.Add(data);
        }
    }
}

namespace COSFIM.IO
{
    using System;
    using System.Text;
    using System.Data;

    using DRARODOR.Data;
    using COSFIM.IO.SPEC;

    public class DataWriter : BaseWriter
    {
        public DataWriter(string filePath, SimpleDateTime startDate, SimpleDateTime currentDate)
            : base(filePath, startDate, currentDate)
        {

        }

        /// <summary>
        /// The whole text is built first and written with one call at the end, so an exception on
        /// any row means this method writes nothing. Tables[0] and Tables[1] must both exist. Rows
        /// of Tables[1] are read with the same index i, so when it has any rows it needs at least
        /// as many as Tables[0].
        /// </summary>
        public override void Write()
        {
            DataRow dr;

            StringBuilder sb = new StringBuilder();

            try
            {
                //첫번째 라인 기록
                sb.Append(StartDate.Year.ToString("0000"));
                // The header line is the four-digit start year, a space, the start month, day,
                // hour and minute packed into eight digits, a space, then the current time packed
                // the same way without a year. This gives the layout YYYY MMddHHmm MMddHHmm.
                sb.Append(" ");
                sb.Append(StartDate.Month.ToString("00"));
                sb.Append(StartDate.Day.ToString("00"));
                sb.Append(StartDate.Hour.ToString("00"));
                sb.Append(StartDate.Minute.ToString("00"));
                sb.Append(" ");
                sb.Append(CurrentDate.Month.ToString("00"));
                sb.Append(CurrentDate.Day.ToString("00"));
                sb.Append(CurrentDate.Hour.ToString("00"));
                sb.AppendLine(CurrentDate.Minute.ToString("00"));

                double value;
                DataTable dt;
                //정보1,2 에 대한 정보작성
                for (int i = 0; i < DataSet.Tables[0].Rows.Count; i++)
                {
                    // dt is reset at the top of each row because it is switched to Tables[1] and
                    // Tables[2] later in the same pass.
                    dt = this.DataSet.Tables[0];

                    dr = dt.Rows[i];

                    // Column 0 holds the row's time as text. It is written out again as four
                    // two-digit fields, each followed by a space.
                    SimpleDateTime dataDate = new SimpleDateTime(dr[0].ToString());

                    sb.AppendFormat("{0} ", dataDate.Month.ToString("00"));
                    sb.AppendFormat("{0} ", dataDate.Day.ToString("00"));
                    sb.AppendFormat("{0} ", dataDate.Hour.ToString("00"));
                    sb.AppendFormat("{0} ", dataDate.Minute.ToString("00"));

                    // Each later column goes out right-aligned in 11 characters with one decimal
                    // and a trailing space, and DBNull becomes 0.0. For 12.345 the field is "
                    // 12.3 ".
                    for (int j = 1; j < dt.Columns.Count; j++)
                    {
                        if (!(dr[j] is System.DBNull))
                            value = Convert.ToDouble(dr[j]);
                        else
                            value = 0;

                        sb.AppendFormat("{0,11} ", value.ToString("0.0"));
                    }

                    dt = this.DataSet.Tables[1];

                    // When Tables[1] is empty its columns are left out, so those lines have fewer
                    // fields than lines that include them.
                    if (dt.Rows.Count > 0)
                    {
                        dr = dt.Rows[i];

                       
                        for (int j = 1; j < dt.Columns.Count; j++)
                        {
                            if (!(dr[j] is System.DBNull))
                                value = Convert.ToDouble(dr[j]);
                            else
                                value = 0;

                            // Values from the second table keep four decimals, in the same
                            // 11-character field.
                            sb.AppendFormat("{0,11} ", value.ToString("0.0000"));
                        }
                    }

                    // The third table is written only when the set has exactly three tables and
                    // its TableName equals a Name read from the spec file. Otherwise its columns
                    // are left out.
                    if (this.DataSet.Tables.Count == 3)
                    {
                        bool found = false;

                        // The spec file path is fixed. Because the reader is created inside the
                        // row loop, the file is opened and scanned again for each output row.
                        DamSPECReader specReader = new DamSPECReader(@"C:\COSFIM\GUI\DAM.SPEC");

                        foreach (DamSPECData specData in specReader)
                        {
                            if (specData.Name == this.DataSet.Tables[2].TableName)
                            {
                                found = true;
                                break;
                            }
                        }

                        if (found)
                        {
                            dt = this.DataSet.Tables[2];

                            if (dt.Rows.Count > 0)
                            {
                                dr = dt.Rows[i];

                                // Column 1 of the third table is printed with four decimals and
                                // every later column with three, so the first value is formatted
                                // differently from the rest.
                                if (!(dr[1] is System.DBNull))
                                    value = Convert.ToDouble(dr[1]);
                                else
                                    value = 0;

                                sb.AppendFormat("{0,11} ", value.ToString("0.0000"));

                                for (int j = 2; j < dt.Columns.Count; j++)
                                {
                                    if (!(dr[j] is System.DBNull))
                                        value = Convert.ToDouble(dr[j]);
                                    else
                                        value = 0;

                                    sb.AppendFormat("{0,11} ", value.ToString("0.000"));
                                }
                            }
                        }
                    }

                    // Ends the output line for this row, whichever tables added fields to it.
                    sb.AppendLine();
                }

                //작성된 모든 문장을 기록한다.
                this.Writer.Write(sb.ToString());
            }
            catch (Exception )
            {
                // The exception is rethrown unchanged; the try block adds no handling of its own.
                throw;
            }
        }
    }
}

namespace COSFIM.IO
{
    using System;
    using System.Text;
    using System.Data;
    using DRARODOR.Data;

    /// <summary>
    /// Holds one dam's decision settings as read-only values, plus a table of time-stamped rows.
    /// The table's columns are created in the constructor, and the table only grows through
    /// LoadData.
    /// </summary>
    public class DamDischargeDetermination
    {
        /// <summary>
        /// 유역명
        /// </summary>
        private string damName;
        /// <summary>
        /// 현재 날짜
        /// </summary>
        private SimpleDateTime currentDate;
        /// <summary>
        /// 연산시간
        /// </summary>
        private int currentStep;
        /// <summary>
        /// 관측지점명
        /// </summary>
        private string controlPoint;
        /// <summary>
        /// 목표시설용량
        /// </summary>
        private double maxTargetFlux;
        /// <summary>
        /// 무효방류량
        /// </summary>
        private double maxNoDischargeFlux;

        /// <summary>
        /// DataTale 형태의 데이타
        /// </summary>
        DataTable data = new DataTable();

         /// <summary>
        /// 기본 초기화자
        /// </summary>
        /// <param name="damName">댐명</param>
        /// <param name="currentDate">현송시작시점</param>
        /// <param name="currentStep">현송시작스텝</param>
        /// <param name="controlPoint">수위관측소</param>
        /// <param name="maxTargetFlux">목표설치용량</param>
        /// <param name="maxNoDischargeFlux">무효방류량</param>
        public DamDischargeDetermination(string damName, SimpleDateTime currentDate, int currentStep, string controlPoint,
            double maxTargetFlux, double maxNoDischargeFlux)
        {
            // Column order matters because LoadData writes token k of a line into column k. The
            // date goes to column 0, and up to ten numeric tokens fill the columns after it in
            // this order.
            data.Columns.Add("날짜", typeof(string));
            data.Columns.Add("CHQZERO", typeof(double));
            data.Columns.Add("T", typeof(double));
            data.Columns.Add("CPSPACE", typeof(double));
            data.Columns.Add("R1", typeof(double));
            data.Columns.Add("R2", typeof(double));
            data.Columns.Add("R3", typeof(double));
            data.Columns.Add("R4", typeof(double));
            data.Columns.Add("R5", typeof(double));
            data.Columns.Add("RT", typeof(double));
            data.Columns.Add("DAMREL", typeof(double));

            this.damName = damName;
            this.currentDate = currentDate;
            this.currentStep = currentStep;
            this.controlPoint = controlPoint;
            this.maxTargetFlux = maxTargetFlux;
            this.maxNoDischargeFlux = maxNoDischargeFlux;
        }

        /// <summary>
        /// 데이터 테이블을 로딩한다.
        /// </summary>
        /// <param name="fileData"></param>
        /// <param name="indexer"></param>
        public void LoadData(string[] fileData, int indexer)
        {
            // Rows are added to the existing table, so a second call keeps the rows from the
            // first. The index is moved 12 ahead and incremented again before each read, so the
            // first line loaded is at indexer + 13. Without a "**" line, reading past the end of
            // fileData throws.
            try
            {
                //현재 의사결정 시점으로 인덱스를 이동한다.
                indexer += 12;

                //사용자 의사결정 수행 부분으로 이동한다.
                while (true)
                {
                    indexer++;

                    string line = fileData[indexer];

                    //파일의 끝을 알리는 부분의 기호를 문자열로 가진 경우 로딩을 중단한다.
                    if (line.IndexOf("**") > -1)
                        break;

                    //공백문자 기준으로 문자열을 구분한다.
                    string[] lineResult = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                    int cMonth;
                    int cDay;
                    int cHour;
                    int cMinute;
                    //8자리 포매팅인 경우
                    if (lineResult[0].Length == 8)
                    {
                        cMonth = int.Parse(lineResult[0].Substring(0, 2));
                        cDay = int.Parse(lineResult[0].Substring(2, 2));
                        cHour = int.Parse(lineResult[0].Substring(4, 2));
                        cMinute = int.Parse(lineResult[0].Substring(6, 2));
                    }
                    //7자리 포매팅
                    else
                    {
                        cMonth = int.Parse(lineResult[0].Substring(0, 1));
                        cDay = int.Parse(lineResult[0].Substring(1, 2));
                        cHour = int.Parse(lineResult[0].Substring(3, 2));
                        cMinute = int.Parse(lineResult[0].Substring(5, 2));
                    }

                    SimpleDateTime sdt;

                    //리스트 날짜 만들기
                    try
                    {
                        // The date starts at January 1, midnight, in currentDate's year, so every
                        // row takes that year. Month, day, hour and minute are then applied in
                        // turn.
                        sdt = new SimpleDateTime(
                            this.currentDate.Year,
                            1, 1, 0, 0);
                        sdt.Month = cMonth;
                        sdt.Day = cDay;
                        sdt.Date = sdt.Date.AddHours(cHour);
                        sdt.Minute = cMinute;
                    }
                    catch (Exception )
                    {
                        // If any part cannot be applied, the row gets DateTime.MinValue as its
                        // date instead of being dropped.
                        sdt = new SimpleDateTime(DateTime.MinValue);
                    }

                    DataRow dr = this.data.NewRow();

                    // The date is stored as text in yyyy-MM-dd HH:mm form because column 0 is a
                    // string column.
                    dr[0] = sdt.Date.ToString("yyyy-MM-dd HH:mm");

                    for (int i = 1; i <= lineResult.Length - 1; i++)
                        dr[i] = Convert.ToDouble(lineResult[i]);

                    this.data.Rows.Add(dr);
                }
            }
            catch (Exception )
            {
                throw;
            }
        }

        public string DamName
        {
            get { return damName; }
        }
        public SimpleDateTime CurrentDate
        {
            get { return currentDate; }
        }
        public int CurrentStep
        {
            get { return currentStep; }
        }
        public string ControlPoint
        {
            get { return controlPoint; }
        }
        public double MaxTargetFlux
        {
            get { return maxTargetFlux; }
        }
        public double MaxNoDischargeFlux
        {
            get { return maxNoDischargeFlux; }
        }

        /// <summary>
        /// Returns the table object itself, so rows that callers add or change are seen by this
        /// instance too.
        /// </summary>
        public DataTable DataTable
        {
            get { return this.data; }
        }
    }
}

namespace COSFIM.IO
{
    using System;
    using System.Text;

    /// <summary>
    /// Each member has an explicit value, so casting the integers 0 to 3 gives these members in
    /// this order.
    /// </summary>
    public enum PltDataType
    {
        SmallBasin = 0,
        Channel = 1,
        Dam = 2,
        RoDam = 3,
    }

    /// <summary>
    /// PltData 를 문자열형태로 가지고있는 구조체
    /// </summary>
    public struct PltResultData
    {
        /// <summary>
        /// Every field except Value is a string, so Percent and Description hold text that is
        /// already formatted.
        /// </summary>
        public string Name;
        public string Percent;
        public Double Value;
        public string Description;
    }
}

namespace COSFIM.IO
{
    using System;
    using System.Text;

    /// <summary>
    /// The short names are aliases. RF, WL, HF2 and DAMIF share the values of their station
    /// members, so they compare equal, and a switch cannot have a case for both an alias and its
    /// target. Turning such a value back into a name may give either spelling.
    /// </summary>
    public enum BLCType
    {
        /// <summary>
        /// 강수관측소
        /// </summary>
        RFSTN,
        /// <summary>
        /// 관측소
        /// </summary>
        WLSTN,
        /// <summary>
        /// 댐관측소
        /// </summary>
        DAMSTN,
        /// <summary>
        /// 강수관측소 (RFSTN 과 같은 값)
        /// </summary>
        RF = RFSTN,
        /// <summary>
        /// 관측소 (WLSTN 과 같은 값)
        /// </summary>
        WL = WLSTN,
        /// <summary>
        /// 하류 경계의 수위관측소 (WLSTN 과 같은 값)
        /// </summary>
        HF2 = WLSTN,
        /// <summary>
        /// 댐관측소 (DAMSTN 과 같은 값)
        /// </summary>
        DAMIF = DAMSTN
    };

}

namespace COSFIM.IO.SPEC
{
    /// <summary>
    /// SubBasin SPEC 파일이 가진 데이터
    /// </summary>
    public struct SubBasinSPECData
    {
        /// <summary>
        /// 수계번호
        /// </summary>
        public int WaterSystem;
        /// <summary>
        /// 유역번호
        /// </summary>
        public int Code;
        /// <summary>
        /// 하천번호
        /// </summary>
        public string Name;
    }

    public struct WLOBSSPECData
    {
        public string Name;
        public int Code;
    }


    /// <summary>
    /// This struct only holds data. All thirteen fields are public values, so copying the struct
    /// copies every one of them.
    /// </summary>
    public struct RORDamSpecData
    {
        public int WaterSystem;
        public string Name;
        public int Code;
        public double OperationUp;
        public double OperationRemains;
        public double OperationDown;
        public double Max;
        public double ArrivalHour;
        public double ArrivalRate;
        public int Index;
        public double Line1;
        public double Line2;
        public double Line3;
    }
}
