/*
 * Builds SQL text for a hydrology forecasting client and runs it through the abstract ExecDataSet,
 * ExecCommand, FileUpLoad and FileDownLoad members that each concrete provider implements. Reads
 * pivot observed rain, water-level and dam records by 10/30-minute, hourly or daily unit, and list
 * queries return stored file records. Binary uploads insert a metadata row with an 'a' placeholder
 * in the BLOB column, write the bytes through FileUpLoad, then rewrite HISTORY. Instance state is
 * shared across calls: OptFileUpLoad sets pltNo, which the report and parameter inserts and
 * RemoveData then use, and HydroLoadData stores timeUnit, which UpDateQuery reads. Progress goes
 * out through the Progress event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

using DRARODOR.Data;
using COSFIM.IO;
using COSFIM.IO.SPEC;
using static COSFIM.Provider.WebServiceWrapper;

namespace COSFIM.Provider {
    /// <summary>
    /// Defines the common methods and properties of a provider that performs data processing.
    /// </summary>
    /// <seealso cref="DRARODOR.Data.IDataObject"/>
    public abstract partial class BaseProvider : IDataObject {

        /// <summary>
        ///  백업 File이 저장될 System Path를 표시하는 변수
        /// </summary>
        protected const string SYSTEM_FILE_PATH = @"C:\COSFIM\GUI\SYSTEMFILE\";

        /// <summary>
        /// 댐별대표 파라미터 Table명
        /// </summary>
        protected const string DUBDAMRPT = "DUBDAMRPT_COSFIM";

        /// <summary>
        /// 유역별대표 파라미터 Table명
        /// </summary>
        protected const string DUBDAMDSRPT = "DUBDAMDSRPT_COSFIM";

        /// <summary>
        /// Opt 파일정보 Table명
        /// </summary>
        public const string DUBOPTBINFL = "DUBOPTBINFL_COSFIM";

        /// <summary>
        /// 시스템 파일정보 Table명
        /// </summary>
        public const string DUBSYSBINFL = "DUBSYSBINFL";

        /// <summary>
        /// 도면 파일정보 Table명
        /// </summary>
        public const string DUBDIABINFL = "DUBDIABINFL";

        /// <summary>
        /// WAV 시스템 파일정보 Table명
        /// </summary>
        public const string DUBSYSFLDBINFL = "DUBSYSFLDBINFL";

        /// <summary>
        /// WAV 하도귀적 시스템 파일정보 Table명
        /// </summary>
        public const string DUBSYSFLDBINROUG = "DUBSYSFLDBINROUG";

        /// <summary>
        /// WAV WL 정보 Table명
        /// </summary>
        public const string DUBFLDWLBINFL = "DUBFLDWLBINFL";

        /// <summary>
        /// WAV FWI 정보 Table명
        /// </summary>
        public const string DUBFLDBINFL = "DUBFLDBINFL";

        /// <summary>
        /// IMT 시나리오 정보 Table명
        /// </summary>
        public const string DUBIMTBINFL = "DUBIMTBINFL";

        /// <summary>
        /// IMT 결과 파일정보 Table명
        /// </summary>
        public const string DUBIMTRBINFL = "DUBIMTRBINFL";
        /// <summary>
        /// IMT 부가파일 정보 Table명
        /// </summary>
        public const string DUBIMTATTACHBINFL = "DUBIMTATTACHBINFL";

        /// <summary>
        /// 사용자정보 Table명
        /// </summary>
        public const string DUBUSRIF = "DUBUSRIF"; 

        /// <summary>
        /// 수문 자료 NullValue 보장
        /// </summary>
        private const int NullValue = -1000000;

        /// <summary>
        /// Filled by SetDataSourceIndex from the selected data source's service name, ID and
        /// password; read and replaced by subclasses through ConnectString.
        /// </summary>
        private string connectString;
        /// <summary>
        /// User ID; written into USRID on most uploads and used as the default key by the
        /// parameterless GetPowerTable.
        /// </summary>
        private string id;
        private string password;
        private string name;
        private string jobName;
        private string organization;
        private bool isConnect;
        /// <summary>
        /// Starts as Normal, so IsDamManager and IsPower are both true until Power is assigned.
        /// </summary>
        private Power power = Power.Normal;
        /// <summary>
        /// Exposed through the virtual IsSimul property; nothing in this class reads it.
        /// </summary>
        private bool isSimul;
        /// <summary>
        /// Set by SetDataSourceIndex alongside connectString, so the two always describe the same
        /// data source after that call.
        /// </summary>
        private string serviceName;
        /// <summary>
        /// Plot number shared by one Opt upload and its reports: OptFileUpLoad assigns it,
        /// DamQuery, HnQuery and ParameterUpQuery insert rows under it, and RemoveData deletes
        /// every row carrying it. Calling the inserts before an upload writes rows under whatever
        /// value is already held.
        /// </summary>
        private string pltNo;
        /// <summary>
        /// Defaults to 60 and is overwritten by each HydroLoadData call; UpDateQuery reads it to
        /// pick the two-key (unit above 30) or three-key (10 or 30) UPDATE shape.
        /// </summary>
        private int timeUnit = 60;
        /// <summary>
        /// Stays null until the PowerList getter creates it; IsContainPower treats both null and
        /// empty as "no match".
        /// </summary>
        private List<string> powerList;
        /// <summary>
        /// Indexed by SetDataSourceIndex, which dereferences it without a null check, so a subclass
        /// must assign it first.
        /// </summary>
        private DataSourceList dataSourceList;

        /// <summary>
        /// The connect to db type
        /// </summary>
        public enum DbType {

            /// <summary>
            /// The oledb
            /// </summary>
            OleDb,        // Access/Excel DB

            /// <summary>
            /// The oracle
            /// </summary>
            Oracle      // Oracle DB
        }

        /// <summary>
        /// The progress
        /// </summary>
        public event EventHandler<ProgressEventArgs> Progress;

        /// <summary>
        /// Processes the data.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="query">The query.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        protected abstract DataTable ExecDataSet(string tableName, string query, DbType type);

        /// <summary>
        /// Execs the command.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        protected abstract int ExecCommand(string query, DbType type);

        /// <summary>
        /// Connects this instance.
        /// </summary>
        /// <returns></returns>
        public abstract bool Connect();

        /// <summary>
        /// Logins the specified id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="password">The password.</param>
        /// <returns></returns>
        public abstract LoginCheck Login(string id, string password);

        /// <summary>
        /// Files the up load.
        /// </summary>
        /// <param name="fileData">The file data.</param>
        protected abstract void FileUpLoad(FileUpLoadData fileData);

        /// <summary>
        /// Files the down load.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="fileColumnName">Name of the file column.</param>
        /// <param name="byteColumnName">Name of the byte column.</param>
        /// <param name="indexColumnName">Name of the index column.</param>
        /// <param name="indexColumnValue">The index column value.</param>
        /// <returns></returns>
        protected abstract FileData FileDownLoad(string tableName, string fileColumnName, string byteColumnName, string indexColumnName, string indexColumnValue);

        /// <summary>
        /// Hydrological the load data.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="current">The current.</param>
        /// <param name="timeUnit">The time unit.</param>
        /// <param name="codeList">List of codes.</param>
        /// <param name="fileCode">모의실황Lib에 사용될 Column</param>
        /// <returns></returns>
        public virtual DataSet HydroLoadData(SimpleDateTime startDate, SimpleDateTime current, int timeUnit, List<List<string[]>> codeList, string fileCode) {

            // Progress runs 0, 10, 35, 60 and 100 across the three stages, so a listener sees a
            // rising percentage whichever time unit is chosen.
            this.OnProgress(new ProgressEventArgs("수문자료를 조회 합니다.", 0));

            // Tables are added in a fixed order: rain at index 0, water level at 1, then one or
            // more dam tables from index 2 on, so callers can read results by position.
            DataSet ds = new DataSet("수문자료");
            // codeList must hold at least three lists, in the order rain, water level, dam. Each
            // string[] entry carries a station code at [0] and a display name at [1]; the name
            // becomes a column alias or a table name.
            string[][] raincode = codeList[0].ToArray();
            string[][] waterlevelcode = codeList[1].ToArray();
            string[][] damcode = codeList[2].ToArray();
            // Saving the unit here is what later steers UpDateQuery, so a 10-minute load followed
            // by HydroLoadData updates expects three-key insert statements.
            this.timeUnit = timeUnit;
            // Only 10, 30, 60 and 1440 are accepted. Any other value throws ArgumentException
            // after the 0 percent event but before any query runs.
            switch (timeUnit) {
                // 10 and 30 share the minute tables; the unit itself is used as the TRMDV filter,
                // so each selects its own series from the same table.
                case 10:
                case 30:
                    // An empty code list adds a blank table with the same name instead of
                    // querying. The minute, hour and day builders trim the last ", " with
                    // ToString(0, Length - 2), which throws when nothing was appended.
                    this.OnProgress(new ProgressEventArgs("강우자료를 조회 합니다.", 10));
                    // 강우관측소 자료
                    if (raincode.Length > 0)
                        ds.Tables.Add(CheckDBData(GetRainFallStationMinuteData(startDate, current, timeUnit, raincode), startDate, current, timeUnit));
                    else
                        ds.Tables.Add(new DataTable("강우관측소"));
                    // Water-level rows go through the same CheckDBData overload as rain, without
                    // the NullValue argument that the dam tables receive.
                    this.OnProgress(new ProgressEventArgs("수위자료를 조회 합니다.", 35));
                    // 수위관측소 자료
                    if (waterlevelcode.Length > 0)
                        ds.Tables.Add(CheckDBData(GetWaterLevelStationMinuteData(startDate, current, timeUnit, waterlevelcode), startDate, current, timeUnit));
                    else
                        ds.Tables.Add(new DataTable("수위관측소"));
                    // The dam builder returns a list: one detailed table when a single code names
                    // a dam in DAM.SPEC, otherwise one summarized table per code. An empty dam
                    // list yields no dam tables, so the DataSet then ends after the water-level
                    // table.
                    this.OnProgress(new ProgressEventArgs("댐자료를 조회 합니다.", 60));
                    // 댐관측소 자료                
                    foreach (DataTable result in GetDamStationMinuteData(startDate, current, timeUnit, damcode)) {
                        // Dam tables are the only ones given NullValue when passed to CheckDBData.
                        ds.Tables.Add(CheckDBData(result, startDate, current, timeUnit, NullValue));
                    }
                    this.OnProgress(new ProgressEventArgs("수문자료 조회를 완료 했습니다.", 100));
                    break;
                // The hourly builders key on OBSDH (yyyyMMddHH) and take no unit argument;
                // CheckDBData is still passed 60 as the unit.
                case 60:
                    this.OnProgress(new ProgressEventArgs("강우자료를 조회 합니다.", 10));
                    // 강우관측소 자료
                    if (raincode.Length > 0)
                        ds.Tables.Add(CheckDBData(GetRainFallStationHourData(startDate, current, raincode), startDate, current, timeUnit));
                    else
                        ds.Tables.Add(new DataTable("강우관측소"));
                    this.OnProgress(new ProgressEventArgs("수위자료를 조회 합니다.", 35));
                    // 수위관측소 자료
                    if (waterlevelcode.Length > 0)
                        ds.Tables.Add(CheckDBData(GetWaterLevelStationHourData(startDate, current, waterlevelcode), startDate, current, timeUnit));
                    else
                        ds.Tables.Add(new DataTable("수위관측소"));
                    this.OnProgress(new ProgressEventArgs("댐자료를 조회 합니다.", 60));
                    // 댐관측소 자료                
                    foreach (DataTable result in GetDamStationHourData(startDate, current, damcode)) {
                        ds.Tables.Add(CheckDBData(result, startDate, current, timeUnit, NullValue));
                    }
                    this.OnProgress(new ProgressEventArgs("수문자료 조회를 완료 했습니다.", 100));
                    break;
                // The daily builders key on OBSYMD with '12' appended, and CheckDBData gets 1440
                // as the unit.
                case 1440:
                    this.OnProgress(new ProgressEventArgs("강우자료를 조회 합니다.", 10));
                    // 강우관측소 자료
                    if (raincode.Length > 0)
                        ds.Tables.Add(CheckDBData(GetRainFallStationDayData(startDate, current, raincode), startDate, current, timeUnit));
                    else
                        ds.Tables.Add(new DataTable("강우관측소"));
                    this.OnProgress(new ProgressEventArgs("수위자료를 조회 합니다.", 35));
                    // 수위관측소 자료
                    if (waterlevelcode.Length > 0)
                        ds.Tables.Add(CheckDBData(GetWaterLevelStationDayData(startDate, current, waterlevelcode), startDate, current, timeUnit));
                    else
                        ds.Tables.Add(new DataTable("수위관측소"));
                    this.OnProgress(new ProgressEventArgs("댐자료를 조회 합니다.", 60));
                    // 댐관측소 자료                                 
                    if (damcode.Length != 0) {
                        foreach (DataTable result in GetDamStationDayData(startDate, current, damcode)) {
                            ds.Tables.Add(CheckDBData(result, startDate, current, timeUnit, NullValue));
                        }
                    }
                    this.OnProgress(new ProgressEventArgs("수문자료 조회를 완료 했습니다.", 100));
                    break;
                default:
                    // The message reads as "time unit out of range", and the parameter name is
                    // given as "timeUnit".
                    throw new ArgumentException("시간구분을 벗어 났습니다.", "timeUnit");
            }
            // Each table's name is the station kind or the dam name supplied by the builder, so
            // DataSet lookup by name also works.
            return ds;
        }        

        /// <summary>
        /// Gets the small basin rain fall.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="current">The current.</param>
        /// <param name="timeUnit">The time unit.</param>
        /// <param name="codes">The codes.</param>
        /// <returns></returns>
        public DataTable GetSmallBasinRainFall(SimpleDateTime startDate, SimpleDateTime current, int timeUnit, params string[] codes) {
            // Daily (1440) is not accepted here. Only 10, 30 and 60 reach the radar rain query,
            // and any other unit throws ArgumentException.
            switch (timeUnit) {
                case 10:
                case 30:
                case 60:

                    // Builds a wide table: an "일시" (date-time) column, then one column per
                    // distinct code, filled from each code's "RF" values.
                    DataTable result = new DataTable();

                    result.Columns.Add("일시");

                    // temp keeps codes in first-seen order and drops repeats through the
                    // Columns.Contains check. For example, {"A","B","A"} gives the columns 일시, A,
                    // B and runs only two queries.
                    List<string> temp = new List<string>(codes.Length);
                    foreach (string item in codes) {
                        if (!result.Columns.Contains(item)) {
                            result.Columns.Add(item);
                            temp.Add(item);
                        }
                    }

                    DataTable dt;
                    DataRow row;

                    foreach (string item in temp) {
                        // Each code is queried on its own through GetRainFall, so n distinct codes
                        // cost n round trips.
                        dt = GetRainFall(startDate, current, timeUnit, item);

                        // The first code creates the rows, one per returned record, with the time
                        // in column 0 and its RF value in the code's column.
                        if (result.Rows.Count == 0) {
                            foreach (DataRow ritem in dt.Rows) {
                                row = result.NewRow();
                                row[0] = ritem[0];
                                row[item] = ritem["RF"];
                                result.Rows.Add(row);
                            }
                            continue;
                        }

                        // Later codes are matched to existing rows by index, not by time, and each
                        // pass rewrites column 0 with that code's timestamp. The loop runs over
                        // the later table's count, so each code's result must have as many rows as
                        // the first.
                        for (int i = 0; i < dt.Rows.Count; i++) {
                            DataRow selRow = result.Rows[i];
                            selRow[0] = dt.Rows[i][0];
                            selRow[item] = dt.Rows[i]["RF"];
                        }
                    }

                    return result;
                default:
                    throw new ArgumentException("시간구분을 벗어 났습니다.", "timeUnit");
            }
        }

        /// <summary>
        /// 강우자료 동네매틀릭스에서 특정 강우자료 하나에 대한 selection
        /// Rains the fall.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="current">The current.</param>
        /// <param name="timeUnit">The time unit.</param>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        private DataTable GetRainFall(SimpleDateTime startDate, SimpleDateTime current, int timeUnit, string code) {
            // Selects OBSDHM and RF from DUBRADARRF for one radar code, with TRMDV equal to the
            // unit and OBSDHM between the two 12-digit stamps, both ends inclusive, sorted
            // ascending.
            StringBuilder query = new StringBuilder();

            query.AppendFormat("select OBSDHM, RF from DUBRADARRF where TRMDV = '{0}'", timeUnit);
            query.AppendFormat(" and RFRDRCD = '{0}'", code);
            query.AppendFormat(" and OBSDHM >= '{0}'", startDate.ToString("yyyyMMddHHmm"));
            query.AppendFormat(" and OBSDHM <= '{0}'", current.ToString("yyyyMMddHHmm"));
            query.Append(" order by OBSDHM");

            // The result table is named "rainfall"; GetSmallBasinRainFall reads its column 0 and
            // its "RF" column.
            DataTable result = this.ExecDataSet("rainfall", query.ToString(), DbType.OleDb);

            // Passes NullValue, as the dam tables in HydroLoadData do.
            return BaseProvider.CheckDBData(result, startDate, current, timeUnit, NullValue);
        }

        /// <summary>
        /// Gets the rain fall station minute data.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="timeUnit">The time unit.</param>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        private DataTable GetRainFallStationMinuteData(SimpleDateTime startDate, SimpleDateTime endDate, int timeUnit, string[][] code) {
            // Builds a pivot. The inner SELECT takes (OBSDHM, code, value) rows of DUBMMRF for the
            // listed codes, and the outer query groups by OBSDHM with one SUM(DECODE(OBSCD, code,
            // DATAS)) column per station. For codes {"R1","N1"},{"R2","N2"}, each time row gets
            // columns N1 and N2, null where that station has no record.
            StringBuilder query = new StringBuilder();
            StringBuilder codequery = new StringBuilder();

            query.Append("select OBSDHM \"월일시분\"");
            // Each entry adds a column aliased by its display name ([1]) and adds its quoted code
            // ([0]) to the IN list, so an entry must have at least two elements.
            foreach (var owner in code) {
                query.Append(" , SUM(DEcode(OBSCD, '");
                query.Append(owner[0]);
                query.Append("', DATAS)) \"");
                query.Append(owner[1]);
                query.Append("\" ");
                codequery.AppendFormat("'{0}', ", owner[0]);
            }
            // Drops the trailing ", " from the IN list, e.g. "'R1', 'R2', " becomes "'R1', 'R2'".
            // With no codes the length is -2 and ToString throws, which is why HydroLoadData skips
            // empty lists.
            var tmpcode = codequery.ToString(0, codequery.Length - 2);
            query.Append(" FROM( SELECT OBSDHM, RFOBSCD AS OBSCD, RF AS DATAS ");
            query.Append("From DUBMMRF WHERE RFOBSCD IN (");
            query.Append(tmpcode);
            query.Append(") AND TRMDV = '");
            // The unit is padded to two digits for TRMDV, so 10 gives "10" and 30 gives "30".
            query.Append(timeUnit.ToString("00"));
            query.Append("' ");
            query.Append("AND OBSDHM >= '");
            // Both bounds are inclusive and use 12-character yyyyMMddHHmm stamps, compared as
            // strings.
            query.Append(startDate.ToString("yyyyMMddHHmm"));
            query.Append("' AND OBSDHM <= '");
            query.Append(endDate.ToString("yyyyMMddHHmm"));
            query.Append("' )");
            query.Append("GROUP BY OBSDHM ORDER BY OBSDHM asc");
            // The table is named "강우관측소" (rain station), the same name HydroLoadData uses for the
            // empty placeholder table.
            return this.ExecDataSet("강우관측소", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// Gets the water level station minute data.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="timeUnit">The time unit.</param>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        private DataTable GetWaterLevelStationMinuteData(SimpleDateTime startDate, SimpleDateTime endDate, int timeUnit, string[][] code) {
            // Same pivot as the rain minute query, but over DUBMMWL with WLOBSCD codes and WL
            // values.
            StringBuilder query = new StringBuilder();
            StringBuilder codequery = new StringBuilder();
            query.Append("select OBSDHM \"월일시분\"");
            foreach (var owner in code) {
                query.Append(" , SUM(DEcode(OBSCD, '");
                query.Append(owner[0]);
                query.Append("', DATAS)) \"");
                query.Append(owner[1]);
                query.Append("\" ");
                codequery.Append("'");
                codequery.Append(owner[0]);
                codequery.Append("', ");
            }
            // Same trailing ", " trim, with the same exception on an empty list.
            var tmpcode = codequery.ToString(0, codequery.Length - 2);

            query.Append(" FROM( SELECT OBSDHM, WLOBSCD AS OBSCD, WL AS DATAS ");
            query.Append("From DUBMMWL WHERE WLOBSCD IN (");
            query.Append(tmpcode);
            query.Append(") AND TRMDV = '");
            query.Append(timeUnit.ToString("00"));
            query.Append("' ");
            query.Append("AND OBSDHM >= '");
            query.Append(startDate.ToString("yyyyMMddHHmm"));
            query.Append("' AND OBSDHM <= '");
            query.Append(endDate.ToString("yyyyMMddHHmm"));
            query.Append("') ");
            query.Append("GROUP BY OBSDHM ORDER BY OBSDHM asc");

            // Named "수위관측소" (water-level station), matching the placeholder name in HydroLoadData.
            return this.ExecDataSet("수위관측소", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// Gets the dam station minute data.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="timeUnit">The time unit.</param>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        private List<DataTable> GetDamStationMinuteData(SimpleDateTime startDate, SimpleDateTime endDate, int timeUnit, string[][] code) {
            // One StringBuilder is reused for every dam; query.Length = 0 clears it before each
            // statement so earlier text never leaks into the next.
            StringBuilder query = new StringBuilder(256);
            string damCode = null;
            string damName = null;

            List<DataTable> results = new List<DataTable>(code.Length);

            // Detailed mode needs exactly one code whose name ([1]) appears in DAM.SPEC. The
            // length test runs first, so code[0] is never read from an empty array.
            if (code.Length == 1 && IsDam(code[0][1])) {
                damCode = code[0][0];
                damName = code[0][1];
                query.Length = 0;
                // Detailed mode returns eleven summed columns: the water level plus ten separate
                // discharge and intake fields, each under its own Korean alias.
                query.Append("select OBSDHM \"월일시분\"");
                query.Append(",SUM(RWL) \"댐수위\"");
                query.Append(",SUM(EDQTY) \"발전방류\"");
                query.Append(",SUM(ETCEDQTY) \"기타발전\"");
                query.Append(",SUM(SPDQTY) \"여수로방류\"");
                query.Append(",SUM(ETCDQTY1) \"기타방류1\"");
                query.Append(",SUM(ETCDQTY2) \"기타방류2\"");
                query.Append(",SUM(ETCDQTY3) \"기타방류3\"");
                query.Append(",SUM(OTLTDQTY) \"비상방류\"");
                query.Append(",SUM(ITQTY1) \"취수1\"");
                query.Append(",SUM(ITQTY2) \"취수2\"");
                query.Append(",SUM(ITQTY3) \"취수3\" ");
                query.Append(" from DUBMMDAMIF where DAMCD = '");
                query.Append(damCode);
                query.Append("' AND TRMDV = '");
                // The unit goes in unpadded for TRMDV here, unlike the two-digit format in the
                // rain and water-level minute queries. The two forms match for 10 and 30.
                query.Append(timeUnit.ToString());
                // BETWEEN makes both 12-digit bounds inclusive, as the >= / <= pair does in the
                // station queries.
                query.Append("' AND OBSDHM between '");
                query.Append(startDate.ToString("yyyyMMddHHmm"));
                query.Append("' AND '");
                query.Append(endDate.ToString("yyyyMMddHHmm"));
                query.Append("' group by OBSDHM order by OBSDHM asc");
                // The table is named after the dam's display name, so HydroLoadData's DataSet can
                // hold several dam tables under different names.
                results.Add(this.ExecDataSet(damName, query.ToString(), DbType.OleDb));
            }
            else {
                // Summary mode sends one query per code, even when there is just one code that is
                // not listed in DAM.SPEC.
                foreach (string[] item in code) {
                    damCode = item[0];
                    damName = item[1];
                    query.Length = 0;
                    query.Append("select OBSDHM \"월일시분\"");
                    query.Append(",SUM(RWL) \"댐수위\"");
                    // NVL turns missing fields into 0 before adding. For example, EDQTY 10,
                    // ETCDQTY1 null, ITQTY1 2 and ITQTY2 null give 12 in "발전_월류".
                    query.Append(",SUM(NVL(EDQTY,0))+SUM(NVL(ETCDQTY1,0))+SUM(NVL(ITQTY1,0))+SUM(NVL(ITQTY2,0)) \"발전_월류\"");
                    // The second total adds SPDQTY, OTLTDQTY, ETCDQTY2, ETCDQTY3 and ITQTY3.
                    // ETCEDQTY appears in neither total, only in detailed mode.
                    query.Append(",SUM(NVL(SPDQTY,0))+SUM(NVL(OTLTDQTY,0))+SUM(NVL(ETCDQTY2,0))+SUM(NVL(ETCDQTY3,0))+SUM(NVL(ITQTY3,0)) \"수문_가동보\" ");
                    query.Append(" from DUBMMDAMIF where DAMCD = '");
                    query.Append(damCode);
                    query.Append("' AND TRMDV = '");
                    query.Append(timeUnit.ToString());
                    query.Append("' AND OBSDHM between '");
                    query.Append(startDate.ToString("yyyyMMddHHmm"));
                    query.Append("' AND '");
                    query.Append(endDate.ToString("yyyyMMddHHmm"));
                    query.Append("' group by OBSDHM order by OBSDHM asc");
                    results.Add(this.ExecDataSet(damName, query.ToString(), DbType.OleDb));

                }
            }
            // The list holds one table per executed query, in the order of the code array.
            return results;
        }

        /// <summary>
        /// Gets the rain fall station hour data.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        private DataTable GetRainFallStationHourData(SimpleDateTime startDate, SimpleDateTime endDate, string[][] code) {
            // Hourly rain pivot over DUBHRRF's HRRF column. There is no TRMDV filter, and the key
            // column is still aliased "월일시분" so every unit gives the same first column name.
            StringBuilder query = new StringBuilder();
            StringBuilder codequery = new StringBuilder();

            query.Append("select OBSDH \"월일시분\"");
            foreach (var owner in code) {
                query.Append(" , SUM(DEcode(OBSCD, '");
                query.Append(owner[0]);
                query.Append("', DATAS)) \"");
                query.Append(owner[1]);
                query.Append("\"");
                codequery.Append("'");
                codequery.Append(owner[0]);
                codequery.Append("', ");
            }
            var tmpcode = codequery.ToString(0, codequery.Length - 2);

            query.Append(" FROM( SELECT OBSDH, RFOBSCD AS OBSCD, HRRF AS DATAS ");
            query.Append("From DUBHRRF WHERE RFOBSCD IN (");
            query.Append(tmpcode);
            // The hourly bounds are 10-character yyyyMMddHH stamps, so minutes in startDate and
            // endDate are ignored.
            query.Append(") AND OBSDH >= '");
            query.Append(startDate.ToString("yyyyMMddHH"));
            query.Append("' AND OBSDH <= '");
            query.Append(endDate.ToString("yyyyMMddHH"));
            query.Append("') ");
            query.Append("GROUP BY OBSDH ORDER BY OBSDH ASC");
            return this.ExecDataSet("강우관측소", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// Gets the water level station hour data.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        private DataTable GetWaterLevelStationHourData(SimpleDateTime startDate, SimpleDateTime endDate, string[][] code) {
            // Hourly water-level pivot over DUBHRWL using HRWL. Its shape matches the rain
            // version, and it has the same empty-list restriction on the trim.
            StringBuilder query = new StringBuilder();
            StringBuilder codequery = new StringBuilder();
            query.Append("select OBSDH \"월일시분\"");
            foreach (var owner in code) {
                query.Append(" , SUM(DEcode(OBSCD, '");
                query.Append(owner[0]);
                query.Append("', DATAS)) \"");
                query.Append(owner[1]);
                query.Append("\" ");
                codequery.Append("'");
                codequery.Append(owner[0]);
                codequery.Append("', ");
            }

            var tmpcode = codequery.ToString(0, codequery.Length - 2);

            query.Append(" FROM( SELECT OBSDH, WLOBSCD AS OBSCD, HRWL AS DATAS ");
            query.Append("From DUBHRWL WHERE WLOBSCD IN (");
            query.Append(tmpcode);
            query.Append(") AND OBSDH >= '");
            query.Append(startDate.ToString("yyyyMMddHH"));
            query.Append("' AND OBSDH <= '");
            query.Append(endDate.ToString("yyyyMMddHH"));
            query.Append("') ");
            query.Append("GROUP BY OBSDH ORDER BY OBSDH ASC");
            return this.ExecDataSet("수위관측소", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// Gets the dam station hour data.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        private List<DataTable> GetDamStationHourData(SimpleDateTime startDate, SimpleDateTime endDate, string[][] code) {
            // The hourly dam query uses the same two modes as the minute version, on DUBHRDAMIF
            // with OBSDH keys and no unit filter.
            StringBuilder query = new StringBuilder(256);

            string damCode = null;
            string damName = null;

            List<DataTable> results = new List<DataTable>(code.Length);
            if (code.Length == 1 && IsDam(code[0][1])) {
                damCode = code[0][0];
                damName = code[0][1];
                query.Length = 0;

                query.Append("select OBSDH \"월일시분\"");
                query.Append(",SUM(RWL) \"댐수위\"");
                query.Append(",SUM(EDQTY) \"발전방류\"");
                query.Append(",SUM(ETCEDQTY) \"기타발전\"");
                query.Append(",SUM(SPDQTY) \"여수로방류\"");
                query.Append(",SUM(ETCDQTY1) \"기타방류1\"");
                query.Append(",SUM(ETCDQTY2) \"기타방류2\"");
                query.Append(",SUM(ETCDQTY3) \"기타방류3\"");
                query.Append(",SUM(OTLTDQTY) \"비상방류\"");
                query.Append(",SUM(ITQTY1) \"취수1\"");
                query.Append(",SUM(ITQTY2) \"취수2\"");
                query.Append(",SUM(ITQTY3) \"취수3\" ");
                query.Append(" from DUBHRDAMIF where DAMCD = '");
                query.Append(damCode);
                // BETWEEN uses 10-digit hour stamps, so both the start and the end hour are
                // included.
                query.Append("' AND OBSDH between '");
                query.Append(startDate.ToString("yyyyMMddHH"));
                query.Append("' and '");
                query.Append(endDate.ToString("yyyyMMddHH"));
                query.Append("' group by OBSDH ");
                query.Append("order by OBSDH asc");
                results.Add(this.ExecDataSet(damName, query.ToString(), DbType.OleDb));
            }
            else {
                // In summary mode each dam adds one table of three columns: water level and the
                // two NVL-guarded outflow totals.
                foreach (string[] item in code) {
                    damCode = item[0];
                    damName = item[1];
                    query.Length = 0;
                    query.Append("select OBSDH \"월일시분\"");
                    query.Append(",SUM(RWL) \"댐수위\"");
                    query.Append(",SUM(NVL(EDQTY,0))+SUM(NVL(ETCDQTY1,0))+SUM(NVL(ITQTY1,0))+SUM(NVL(ITQTY2,0)) \"발전_월류\"");
                    query.Append(",SUM(NVL(SPDQTY,0))+SUM(NVL(OTLTDQTY,0))+SUM(NVL(ETCDQTY2,0))+SUM(NVL(ETCDQTY3,0))+SUM(NVL(ITQTY3,0)) \"수문_가동보\" ");
                    query.Append(" from DUBHRDAMIF where DAMCD = '");
                    query.Append(damCode);
                    query.Append("' AND OBSDH between '");
                    query.Append(startDate.ToString("yyyyMMddHH"));
                    query.Append("' and '");
                    query.Append(endDate.ToString("yyyyMMddHH"));
                    query.Append("' group by OBSDH ");
                    query.Append("order by OBSDH asc");
                    results.Add(this.ExecDataSet(damName, query.ToString(), DbType.OleDb));
                }
            }

            return results;
        }

        /// <summary>
        /// Gets the rain fall station day data.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        private DataTable GetRainFallStationDayData(SimpleDateTime startDate, SimpleDateTime endDate, string[][] code) {
            // Daily rain pivot over DUADTRF. OBSYMD || '12' appends "12" to each 8-digit day key,
            // giving a 10-character key shaped like the hourly yyyyMMddHH keys.
            StringBuilder query = new StringBuilder();
            StringBuilder codequery = new StringBuilder();

            query.Append("select OBSYMD || '12' \"월일시분\"");
            foreach (var owner in code) {
                query.Append(" , SUM(DEcode(OBSCD, '");
                query.Append(owner[0]);
                query.Append("', DATAS)) \"");
                query.Append(owner[1]);
                query.Append("\"");
                codequery.Append("'");
                codequery.Append(owner[0]);
                codequery.Append("', ");
            }
            var tmpcode = codequery.ToString(0, codequery.Length - 2);

            query.Append(" FROM( SELECT OBSYMD, RFOBSCD AS OBSCD, RF AS DATAS ");
            query.Append("From DUADTRF WHERE RFOBSCD IN (");
            query.Append(tmpcode);
            // The day bounds use yyyyMMdd, so only the calendar day of startDate and endDate
            // matters.
            query.Append(") AND OBSYMD >= '");
            query.Append(startDate.ToString("yyyyMMdd"));
            query.Append("' AND OBSYMD <= '");
            query.Append(endDate.ToString("yyyyMMdd"));
            query.Append("') ");
            query.Append("GROUP BY OBSYMD ORDER BY OBSYMD ASC");
            return this.ExecDataSet("강우관측소", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// Gets the water level station day data.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        private DataTable GetWaterLevelStationDayData(SimpleDateTime startDate, SimpleDateTime endDate, string[][] code) {
            // Daily water-level pivot over DUADTWL's WL column, with the same '12' suffix on the
            // key.
            StringBuilder query = new StringBuilder();
            StringBuilder codequery = new StringBuilder();
            query.Append("select OBSYMD || '12' \"월일시분\"");
            foreach (var owner in code) {
                query.Append(" , SUM(DEcode(OBSCD, '");
                query.Append(owner[0]);
                query.Append("', DATAS)) \"");
                query.Append(owner[1]);
                query.Append("\" ");
                codequery.Append("'");
                codequery.Append(owner[0]);
                codequery.Append("', ");
            }

            var tmpcode = codequery.ToString(0, codequery.Length - 2);

            query.Append(" FROM( SELECT OBSYMD, WLOBSCD AS OBSCD, WL AS DATAS ");
            query.Append("From DUADTWL WHERE WLOBSCD IN (");
            query.Append(tmpcode);
            query.Append(") AND OBSYMD >= '");
            query.Append(startDate.ToString("yyyyMMdd"));
            query.Append("' AND OBSYMD <= '");
            query.Append(endDate.ToString("yyyyMMdd"));
            query.Append("') ");
            query.Append("GROUP BY OBSYMD ORDER BY OBSYMD ASC");
            return this.ExecDataSet("수위관측소", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// Gets the dam station day data.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        private List<DataTable> GetDamStationDayData(SimpleDateTime startDate, SimpleDateTime endDate, string[][] code) {
            // The daily dam query uses the two modes on DUADTDAMIF keyed by OBSYMD, again with
            // '12' appended in the selected key.
            StringBuilder query = new StringBuilder(256);
            string damCode = null;
            string damName = null;

            List<DataTable> results = new List<DataTable>(code.Length);

            if (code.Length == 1 && IsDam(code[0][1])) {
                damCode = code[0][0];
                damName = code[0][1];
                query.Length = 0;
                query.Append("select OBSYMD || '12' \"월일시분\"");
                query.Append(",SUM(RWL) \"댐수위\"");
                query.Append(",SUM(EDQTY) \"발전방류\"");
                query.Append(",SUM(ETCEDQTY) \"기타발전\"");
                query.Append(",SUM(SPDQTY) \"여수로방류\"");
                query.Append(",SUM(ETCDQTY1) \"기타방류1\"");
                query.Append(",SUM(ETCDQTY2) \"기타방류2\"");
                query.Append(",SUM(ETCDQTY3) \"기타방류3\"");
                query.Append(",SUM(OTLTDQTY) \"비상방류\"");
                query.Append(",SUM(ITQTY1) \"취수1\"");
                query.Append(",SUM(ITQTY2) \"취수2\"");
                query.Append(",SUM(ITQTY3) \"취수3\" ");
                query.Append(" from DUADTDAMIF where DAMCD = '");
                query.Append(damCode);
                query.Append("' AND OBSYMD between '");
                query.Append(startDate.ToString("yyyyMMdd"));
                query.Append("' and '");
                query.Append(endDate.ToString("yyyyMMdd"));
                query.Append("' group by OBSYMD ");
                query.Append("order by OBSYMD asc");
                results.Add(this.ExecDataSet(damName, query.ToString(), DbType.OleDb));
            }
            else {
                foreach (string[] item in code) {
                    damCode = item[0];
                    damName = item[1];
                    query.Length = 0;
                    query.Append("select OBSYMD || '12' \"월일시분\"");
                    query.Append(",SUM(RWL) \"댐수위\"");
                    query.Append(",SUM(NVL(EDQTY,0))+SUM(NVL(ETCDQTY1,0))+SUM(NVL(ITQTY1,0))+SUM(NVL(ITQTY2,0)) \"발전_월류\"");
                    query.Append(",SUM(NVL(SPDQTY,0))+SUM(NVL(OTLTDQTY,0))+SUM(NVL(ETCDQTY2,0))+SUM(NVL(ETCDQTY3,0))+SUM(NVL(ITQTY3,0)) \"수문_가동보\" ");
                    query.Append(" from DUADTDAMIF where DAMCD = '");
                    query.Append(damCode);
                    query.Append("' AND OBSYMD between '");
                    query.Append(startDate.ToString("yyyyMMdd"));
                    query.Append("' and '");
                    query.Append(endDate.ToString("yyyyMMdd"));
                    query.Append("' group by OBSYMD ");
                    query.Append("order by OBSYMD asc");
                    results.Add(this.ExecDataSet(damName, query.ToString(), DbType.OleDb));
                }
            }

            return results;
        }

        /// <summary>
        /// Determines whether [is dam] [the specified dam name].
        /// </summary>
        /// <param name="damName">Name of the dam.</param>
        /// <returns>
        /// 	<c>true</c> if [is dam] [the specified dam name]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsDam(string damName) {
            // Opens the dam spec file at a fixed path on every call, so each detailed-mode check
            // rereads it.
            var dr = new DamSPECReader(@"C:\COSFIM\GUI\DAM.SPEC");

            var result = false;
            // Linear scan with exact, case-sensitive equality; the first match stops the loop, and
            // a file with no entries gives false.
            foreach (DamSPECData item in dr) {
                if (item.Name == damName) {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Hydros the up date data.
        /// </summary>
        /// <param name="list">The list.</param>
        public void HydroUpDateData(IList list) {

            // Each list element is a complete SQL statement, run as-is. A statement that affects
            // fewer than one row is passed to UpDateQuery and retried as an UPDATE, which gives
            // insert-or-update behavior per record.
            this.OnProgress(new ProgressEventArgs("수문자료를 업데이트를 시작 합니다.", 0));
            // Each statement adds an equal share of 100 percent. For 4 statements each step adds
            // 25, and the loop reports 25, 50, 75 and 100. An empty list makes the share infinite
            // and runs no statement.
            var iValue = 100d / list.Count;
            var progress = 0d;
            // Elements are cast to string by foreach, so a non-string entry throws
            // InvalidCastException partway through.
            foreach (string item in list) {
                // ExecCommand returning 0 (nothing inserted) or less sends the statement to the
                // update path; only 1 or more counts as done.
                if (this.ExecCommand(item, DbType.OleDb) < 1) {
                    this.UpDateQuery(item);
                }
                progress += iValue;

                this.OnProgress(new ProgressEventArgs("수문자료를 업데이트 하는 중 입니다.", (int)progress));
            }
            this.OnProgress(new ProgressEventArgs("수문자료 업데이트 완료.", (int)(progress * iValue)));
        }

        /// <summary>
        /// Ups the date query.
        /// </summary>
        /// <param name="insertQuery">The insert query.</param>
        private void UpDateQuery(string insertQuery) {
            // Turns an INSERT into an UPDATE by token position. Commas, "(", "values" and quotes
            // are removed, ")" is removed too, and CRLF becomes a space. The insert must use
            // lowercase "values", a space before each "(", and a space after each comma, or the
            // tokens merge and shift.
            string tsql = insertQuery;
            tsql = tsql.Replace(",", string.Empty);
            tsql = tsql.Replace("\r\n", " ");
            tsql = tsql.Replace("(", string.Empty);
            tsql = tsql.Replace(")", "'");
            tsql = tsql.Replace("values", string.Empty);
            tsql = tsql.Replace("'", string.Empty);

            // Example for a unit above 30: "insert into T (A, B, X) values ('k1', 'k2', 3.5)"
            // becomes the nine tokens insert, into, T, A, B, X, k1, k2, 3.5.
            var q = tsql.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            string temp;
            // timeUnit is the field last set by HydroLoadData (60 if never set). Units above 30
            // expect two key columns; 10 and 30 expect three.
            if (timeUnit > 30) {
                // Fewer than nine tokens means the statement is skipped without any message.
                if (q.Length > 8) {
                    // Continuing the example: "update T set X = 3.5 where A = 'k1' and B = 'k2'".
                    // The last column is the value being set, and the ones before it are keys.
                    temp = "update {0} set {1} = {2} where {3} = '{4}' and {5} = '{6}'";
                    temp = string.Format(temp, q[2], q[5], q[8], q[3], q[6], q[4], q[7]);

                    if (this.ExecCommand(temp, DbType.OleDb) == -1) {
                        // A result of -1 is written to the trace output under the category "쿼리 실패"
                        // (query failed); nothing is thrown.
                        System.Diagnostics.Trace.WriteLine(temp, "쿼리 실패");
                        return;
                    }
                }
            }
            else {
                // The minute form needs eleven tokens: table at [2], keys at [3..5], value column
                // at [6], key values at [7..9] and the value at [10].
                if (q.Length > 10) {
                    temp = "update {0} set {1} = {2} where {3} = '{4}' and {5} = '{6}' and {7} = '{8}'";
                    temp = string.Format(temp, q[2], q[6], q[10], q[3], q[7], q[4], q[8], q[5], q[9]);

                    if (this.ExecCommand(temp, DbType.OleDb) == -1) {
                        System.Diagnostics.Trace.WriteLine(temp, "쿼리 실패");
                    }
                }
            }
        }

        /// <summary>
        /// Optimals the file list down load.
        /// </summary>
        /// <param name="startDateDate">The start date date.</param>
        /// <param name="endDateDate">The end date date.</param>
        /// <param name="DAMCD">The dam code.</param>
        /// <param name="CONTENTS">The contents.</param>
        /// <returns></returns>
        public DataTable OptFileListDownLoad(SimpleDateTime startDateDate, SimpleDateTime endDateDate, string DAMCD, string CONTENTS) {
            // Lists stored Opt records joined to DUBPLTTYPE for the plot type name. PLTDT and
            // REGDT, held as 12-digit stamps, are shown as "yyyy/MM/dd HH:mm"; Oracle reads SUBSTR
            // position 0 as 1, so SUBSTR(x,0,4) is the year.
            var query = new StringBuilder(1024);
            query.Append("select b.PLTNM, a.CONTENTS, SUBSTR(a.PLTDT,0,4) || '/' || SUBSTR(a.PLTDT,5,2) || '/' || SUBSTR(a.PLTDT,7,2) || ' ' || SUBSTR(a.PLTDT,9,2) || ':' || SUBSTR(a.PLTDT,11,2) PLTDT_, ");
            query.Append("SUBSTR(a.REGDT,0,4) || '/' || SUBSTR(a.REGDT,5,2) || '/' || SUBSTR(a.REGDT,7,2) || ' ' || SUBSTR(a.REGDT,9,2) || ':' || SUBSTR(a.REGDT,11,2) REGDT_, a.PLTNO, a.PLTTYPE, a.DAMCD from ");
            query.Append(DUBOPTBINFL);
            query.Append(" a, DUBPLTTYPE b where a.PLTTYPE = b.PLTTYPE and a.REGDT >= '");
            query.Append(startDateDate.ToString("yyyyMMdd"));
            // The range runs from the start day plus "0000" to the end day plus "2400". Being
            // string comparisons, every time of the end day falls inside.
            query.Append("0000' and a.REGDT <= '");
            query.Append(endDateDate.ToString("yyyyMMdd"));
            // DELFLAG = '0' keeps only rows not flagged as deleted, and DAMCD must match exactly.
            query.Append("2400' and a.DELFLAG = '0' and a.DAMCD = '");
            query.Append(DAMCD);
            query.Append("' and a.CONTENTS like '%");
            // CONTENTS is matched as a substring, with single quotes doubled by EscapeQuote so the
            // text stays inside the literal.
            query.Append(EscapeQuote(CONTENTS));
            // Newest plot numbers come first; since PLTNO is year plus counter, this is
            // newest-first.
            query.Append("%' order by a.PLTNO desc");
            return this.ExecDataSet("Opt리스트", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// Blcs the file list down load.
        /// </summary>
        /// <param name="SYSFLTYPE">The SYSFLTYPE.</param>
        /// <param name="HYDCD">The HYDCD.</param>
        /// <param name="DAMCD">The DAMCD.</param>
        /// <param name="APPLYDT">The APPLYDT.</param>
        /// <param name="HISTORY">The HISTORY.</param>
        /// <returns></returns>
        public DataTable BlcFileListDownLoad(string SYSFLTYPE, string HYDCD, string DAMCD, string APPLYDT, string HISTORY) {
            // Three nested SELECTs. The innermost computes VAL = APPLYDT argument minus each row's
            // applydt, in days. The middle one keeps VAL < 0, i.e. files whose applydt is later
            // than the argument. The outer one formats the date.
            var query = new StringBuilder(1024);

            query.Append("select FLNM , USRNM, SUBSTR(APPLYDT,0,4) || '/' || SUBSTR(APPLYDT,5,2) || '/' || SUBSTR(APPLYDT,7,2) || ' ' || SUBSTR(APPLYDT,9,2) || ':' || SUBSTR(APPLYDT,11,2) APPLYDT_ , HISTORY, SEQNO from ");
            query.Append("( select FLNM, USRNM, applydt, HISTORY, VAL, SEQNO from ");
            query.Append("( select a.FLNM, b.USRNM, a.applydt, a.HISTORY, a.SEQNO, ");
            // APPLYDT must be a 12-digit yyyyMMddHHmm string for to_date. Example: argument at
            // noon, row at 18:00 the same day gives VAL = -0.25, so the row is listed.
            query.Append("to_number((to_date('");
            query.Append(APPLYDT);
            query.Append("' ,'YYYYMMddHH24mi')) - to_date(applydt ,'YYYYMMddHH24mi')) as VAL from ");
            query.Append(DUBSYSBINFL);
            // The join with the user table adds USRNM, so rows whose USRID has no user entry are
            // left out.
            query.AppendFormat(" a, {0} b where a.USRID = b.USRID and a.SYSFLTYPE = '", DUBUSRIF);
            query.Append(SYSFLTYPE);
            // HYDCD and DAMCD are substring LIKE matches, so a short code also matches longer
            // codes that contain it.
            query.Append("' and a.HYDCD like '%");
            query.Append(HYDCD);
            query.Append("%' and a.DAMCD like '%");
            query.Append(DAMCD);
            query.Append("%' and a.HISTORY like '%");
            query.Append(EscapeQuote(HISTORY));
            // Sorted by file name, then newest applydt first within each name.
            query.Append("%') where VAL < 0 order by flnm, applydt desc)");

            return this.ExecDataSet("시스템 파일 리스트", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// Diagrams the file list down load.
        /// </summary>
        /// <param name="modelType">Type of the model.</param>
        /// <param name="HYDCD">The HYDCD.</param>
        /// <param name="DAMCD">The DAMCD.</param>
        /// <param name="REGDT">The REGDT.</param>
        /// <param name="HISTORY">The HISTORY.</param>
        /// <returns></returns>
        public DataTable DiaFileListDownLoad(ModelType modelType, string HYDCD, string DAMCD, string REGDT, string HISTORY) {
            // Same VAL < 0 filter as the BLC list, but on REGDT in DUBDIABINFL, with HYDCD and
            // DAMCD matched exactly and TYPE compared to the ModelType value as a number.
            var query = new StringBuilder(1024);

            query.Append("select DAMCD, SUBSTR(REGDT,0,4) || '/' || SUBSTR(REGDT,5,2) || '/' || SUBSTR(REGDT,7,2) || ' ' || SUBSTR(REGDT,9,2) || ':' || SUBSTR(REGDT,11,2) APPLYDT_ , HISTORY, SEQNO from ");
            query.Append("( select DAMCD, REGDT, HISTORY, VAL, SEQNO from ");
            query.Append("( select DAMCD, REGDT, HISTORY, SEQNO, ");
            query.Append("to_number((to_date('");
            query.Append(REGDT);
            query.Append("' ,'YYYYMMddHH24mi')) - to_date(REGDT ,'YYYYMMddHH24mi')) as VAL from ");
            query.Append(DUBDIABINFL);
            query.Append(" where TYPE = ");
            // The enum's integer value goes in unquoted, e.g. a member with value 2 gives "TYPE =
            // 2".
            query.Append(((int)modelType).ToString());
            query.Append(" and HYDCD = '");
            query.Append(HYDCD);
            query.Append("' and DAMCD = '");
            query.Append(DAMCD);
            query.Append("' and HISTORY like '%");
            query.Append(HISTORY);
            query.Append("%') where VAL < 0 order by REGDT desc)");

            return this.ExecDataSet("시스템 파일 리스트", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// WAV 하도귀적 시스템 파일 리스트를 조회한다.
        /// </summary>
        /// <param name="HYDCD"></param>
        /// <param name="HISTORY"></param>
        /// <returns></returns>
        public DataTable FldRougFileListDownLoad(string HYDCD, string HISTORY) {
            // Unlike the other file lists there is no date cutoff: every rough-routing file whose
            // HYDCD and HISTORY contain the given text is returned, newest applydt first.
            var query = new StringBuilder(512);
            query.Append("select FLNM , SUBSTR(APPLYDT,0,4) || '/' || SUBSTR(APPLYDT,5,2) || '/' || SUBSTR(APPLYDT,7,2) || ' ' || SUBSTR(APPLYDT,9,2) || ':' || SUBSTR(APPLYDT,11,2) APPLYDT_ , HISTORY, SEQNO from ");
            query.Append(DUBSYSFLDBINROUG);
            query.Append(" where HYDCD like '%");
            query.Append(HYDCD);
            query.Append("%' and HISTORY like '%");
            query.Append(HISTORY);
            query.Append("%' order by applydt desc");
            return this.ExecDataSet("시스템 파일 리스트", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// Lists DUBSYSFLDBINFL files of one SYSFLTYPE and exact HYDCD whose applydt is later than
        /// APPLYDT (VAL &lt; 0), newest first, with the date formatted for display.
        /// </summary>
        public DataTable FldFileListDownLoad(string SYSFLTYPE, string HYDCD, string APPLYDT, string HISTORY)
        {
            var query = new StringBuilder(1024);
            query.Append("select FLNM , SUBSTR(APPLYDT,0,4) || '/' || SUBSTR(APPLYDT,5,2) || '/' || SUBSTR(APPLYDT,7,2) || ' ' || SUBSTR(APPLYDT,9,2) || ':' || SUBSTR(APPLYDT,11,2) APPLYDT_ , HISTORY, SEQNO from ");
            query.Append("( select FLNM, applydt, HISTORY, VAL, SEQNO from ");
            query.Append("( select FLNM, applydt, HISTORY, SEQNO, ");
            query.Append("to_number((to_date('");
            query.Append(APPLYDT);
            query.Append("' ,'YYYYMMddHH24mi')) - to_date(applydt ,'YYYYMMddHH24mi')) as VAL from ");
            query.Append(DUBSYSFLDBINFL);
            query.Append(" where SYSFLTYPE = '");
            query.Append(SYSFLTYPE);
            query.Append("' and HYDCD = '");
            query.Append(HYDCD);
            query.Append("' and HISTORY like '%");
            query.Append(HISTORY);
            query.Append("%') where VAL < 0 order by applydt desc)");

            return this.ExecDataSet("시스템 파일 리스트", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// WAV WL 파일 리스트를 조회한다.
        /// </summary>
        /// <param name="HYDCD"></param>
        /// <param name="HISTORY"></param>
        /// <param name="REGDT"></param>
        /// <returns></returns>
        public DataTable FldWLFileListDownLoad(string HYDCD, string HISTORY, string REGDT)
        {
            // WL result list. REGDT plays the role of the cutoff: only rows registered after the
            // given 12-digit REGDT are kept, HYDCD is a substring match, and USRID is returned
            // instead of a file name.
            var query = new StringBuilder(512);
            query.Append("select USRID , SUBSTR(REGDT,0,4) || '/' || SUBSTR(REGDT,5,2) || '/' || SUBSTR(REGDT,7,2) || ' ' || SUBSTR(REGDT,9,2) || ':' || SUBSTR(REGDT,11,2) REGDT_ , HISTORY, SEQNO from ");
            query.Append("( select USRID, REGDT, HISTORY, VAL, SEQNO from ");
            query.Append("( select USRID, REGDT, HISTORY, SEQNO, ");
            query.Append("to_number((to_date('");
            query.Append(REGDT);
            query.Append("' ,'YYYYMMddHH24mi')) - to_date(REGDT ,'YYYYMMddHH24mi')) as VAL from ");
            query.Append(BaseProvider.DUBFLDWLBINFL);
            query.Append(" where HYDCD like '%");
            query.Append(HYDCD);
            query.Append("%' and HISTORY like '%");
            query.Append(HISTORY);
            query.Append("%') where VAL < 0 order by REGDT desc)");
            return this.ExecDataSet("시스템 파일 리스트", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// WAV FWI 파일 리스트를 조회한다.
        /// </summary>
        /// <param name="HYDCD"></param>
        /// <param name="HISTORY"></param>
        /// <param name="REGDT"></param>
        /// <returns></returns>
        public DataTable FldFWIFileListDownLoad(string HYDCD, string HISTORY, string REGDT)
        {
            // Same as the WL list but on the FWI table, and HYDCD must match exactly rather than
            // by substring.
            var query = new StringBuilder(512);
            query.Append("select USRID , SUBSTR(REGDT,0,4) || '/' || SUBSTR(REGDT,5,2) || '/' || SUBSTR(REGDT,7,2) || ' ' || SUBSTR(REGDT,9,2) || ':' || SUBSTR(REGDT,11,2) REGDT_ , HISTORY, SEQNO from ");
            query.Append("( select USRID, REGDT, HISTORY, VAL, SEQNO from ");
            query.Append("( select USRID, REGDT, HISTORY, SEQNO, ");
            query.Append("to_number((to_date('");
            query.Append(REGDT);
            query.Append("' ,'YYYYMMddHH24mi')) - to_date(REGDT ,'YYYYMMddHH24mi')) as VAL from ");
            query.Append(BaseProvider.DUBFLDBINFL);
            query.Append(" where HYDCD = '");
            query.Append(HYDCD);
            query.Append("' and HISTORY like '%");
            query.Append(HISTORY);
            query.Append("%') where VAL < 0 order by REGDT desc)");
            return this.ExecDataSet("시스템 파일 리스트", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// IMT Senario List를 Query한다.
        /// </summary>
        /// <returns></returns>
        public DataTable AddSenarioFileListDownLoad() {
            // Returns every attachment record with no filter, highest SEQNO first; SEQNO is
            // zero-padded, so this is also newest-registered first.
            var query = new StringBuilder(256);
            query.Append("select FLNM, SUBSTR(REGDT,0,4) || '/' || SUBSTR(REGDT,5,2) || '/' || SUBSTR(REGDT,7,2) || ' ' || SUBSTR(REGDT,9,2) || ':' || SUBSTR(REGDT,11,2) REGDT_, HISTORY, SEQNO from ");
            query.Append(DUBIMTATTACHBINFL);
            query.Append(" order by SEQNO desc");
            return this.ExecDataSet("시스템 파일 리스트", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// IMT Senario List를 Query한다.
        /// </summary>
        /// <param name="REGDT"></param>
        /// <param name="HISTORY"></param>
        /// <returns></returns>
        public DataTable AddSenarioFileListDownLoad(string REGDT, string HISTORY) {
            // Filtered attachment list: records registered after REGDT whose HISTORY contains the
            // given text, newest REGDT first.
            var query = new StringBuilder(256);
            query.Append("select FLNM, SUBSTR(REGDT,0,4) || '/' || SUBSTR(REGDT,5,2) || '/' || SUBSTR(REGDT,7,2) || ' ' || SUBSTR(REGDT,9,2) || ':' || SUBSTR(REGDT,11,2) REGDT_, HISTORY, SEQNO from ");
            query.Append("( select FLNM, REGDT, HISTORY, VAL, SEQNO from ");
            query.Append("( select FLNM, REGDT, HISTORY, SEQNO, ");
            query.Append("to_number((to_date('");
            query.Append(REGDT);
            query.Append("' ,'YYYYMMddHH24mi')) - to_date(REGDT ,'YYYYMMddHH24mi')) as VAL from ");
            query.Append(DUBIMTATTACHBINFL);
            query.Append(" where HISTORY like '%");
            query.Append(HISTORY);
            query.Append("%') where VAL < 0 order by REGDT desc)");
            return this.ExecDataSet("시스템 파일 리스트", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// Dams the query.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public bool DamQuery(DamData data) {
            // Inserts one dam report row under the current pltNo. Text and date fields go in
            // quoted, numeric fields unquoted, and each value is rendered by StringBuilder.Append
            // using the current culture's number format.
            var query = new StringBuilder(512);
            query.Append("insert into ");
            query.Append(DUBDAMRPT);
            query.Append("(PLTNO, HYDCD, DAMCD, SDAMFLAG, RFSTDT, RFEDDT, OBSRF, ");
            query.Append("OBSDAMWL, OBSINF, RFSHAP, FORCRF, TOTRF, BASEFL, PEAKWL, ");
            query.Append("PEAKWLDT, PEAKINF, PEAKINFDT, PEAKDIS, PEAKDISDT, TOTINF, ");
            query.Append("TOTDIS, RUNOFFRAT, BEFRFWL, BEFRFWLDT, BEFDISWL, ");
            query.Append("BEFDISWLDT, FINDISWL, FINDISWLDT, APDIS, APDISDT, ");
            query.Append("SPIL, FLCTLQ, FLCTLRAT, FLCTLUSER, DISRAT, STORAT, ");
            query.Append("OBSTUB, OBSSPL, PEAKTUB, PEAKSPL) ");
            query.Append("values('");
            query.Append(this.pltNo);
            query.Append("','");
            query.Append(data.HYDCD);
            query.Append("','");
            query.Append(data.DAMCD);
            query.Append("','");
            query.Append(data.SDAMFLAG);
            query.Append("','");
            query.Append(data.RFSTDT);
            query.Append("','");
            query.Append(data.RFEDDT);
            query.Append("', ");
            query.Append(data.OBSRF);
            query.Append(", ");
            query.Append(data.OBSDAMWL);
            query.Append(", ");
            query.Append(data.OBSINF);
            query.Append(", ");
            query.Append(data.RFSHAP);
            query.Append(", ");
            query.Append(data.FORCRF);
            query.Append(", ");
            query.Append(data.TOTRF);
            query.Append(", ");
            query.Append(data.BASEFL);
            query.Append(", ");
            query.Append(data.PEAKWL);
            query.Append(", '");
            query.Append(data.PEAKWLDT);
            query.Append("', ");
            query.Append(data.PEAKINF);
            query.Append(", '");
            query.Append(data.PEAKINFDT);
            query.Append("', ");
            query.Append(data.PEAKDIS);
            query.Append(", '");
            query.Append(data.PEAKDISDT);
            query.Append("', ");
            query.Append(data.TOTINF);
            query.Append(", ");
            query.Append(data.TOTDIS);
            query.Append(", ");
            query.Append(data.RUNOFFRAT);
            query.Append(", ");
            query.Append(data.BEFRFWL);
            query.Append(", '");
            query.Append(data.BEFRFWLDT);
            query.Append("', ");
            query.Append(data.BEFDISWL);
            query.Append(", '");
            query.Append(data.BEFDISWLDT);
            query.Append("', ");
            query.Append(data.FINDISWL);
            query.Append(", '");
            query.Append(data.FINDISWLDT);
            query.Append("', ");
            query.Append(data.APDIS);
            query.Append(", '");
            query.Append(data.APDISDT);
            query.Append("', ");
            query.Append(data.SPIL);
            query.Append(", ");
            query.Append(data.FLCTLQ);
            query.Append(", ");
            query.Append(data.FLCTLRAT);
            query.Append(", ");
            query.Append(data.FLCTLUSER);
            query.Append(", ");
            query.Append(data.DISRAT);
            query.Append(", ");
            query.Append(data.STORAT);
            query.Append(", ");
            query.Append(data.OBSTUB);
            query.Append(", ");
            query.Append(data.OBSSPL);
            query.Append(", ");
            query.Append(data.PEAKTUB);
            query.Append(", ");
            query.Append(data.PEAKSPL);
            query.Append(")");
            // Any failure, whether a -1 result or an exception, calls RemoveData, which deletes
            // everything under this pltNo in four tables, including the Opt file row, before
            // returning false.
            try {
                if (this.ExecCommand(query.ToString(), DbType.OleDb) == -1) {
                    this.RemoveData();
                    return false;
                }
            }
            catch (Exception) {
                this.RemoveData();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Hns the query.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public bool HnQuery(HnData data) {
            // Inserts one downstream water-level station report under pltNo. FORCRFBN must hold at
            // least ten values, written to FORCRFBN_1..FORCRFBN_10 in index order; a shorter array
            // throws IndexOutOfRangeException before any SQL runs.
            var query = new StringBuilder(512);
            query.Append("insert into ");
            query.Append(DUBDAMDSRPT);
            query.Append("(PLTNO, HYDCD, WLOBSCD, WLOBSNM, ");
            query.Append("OBSRF, OBSWL, OBSQ, TOTRF, ");
            query.Append("FORCPKWLWO, FORCPKWLWODT, FORCPKWLW, FORCPKWLWDT, ");
            query.Append("FORCPKQWO, FORCPKQWODT, FORCPKQW, FORCPKQWDT, ");
            query.Append("FORCRFBN_1, FORCRFBN_2, FORCRFBN_3, FORCRFBN_4, ");
            query.Append("FORCRFBN_5, FORCRFBN_6, FORCRFBN_7, FORCRFBN_8, ");
            query.Append("FORCRFBN_9, FORCRFBN_10) ");
            query.Append("values('");
            query.Append(this.pltNo);
            query.Append("', '");
            query.Append(data.HYDCD);
            query.Append("','");
            query.Append(data.WLOBSCD);
            query.Append("','");
            query.Append(data.WLOBSNM);
            query.Append("', ");
            query.Append(data.OBSRF);
            query.Append(", ");
            query.Append(data.OBSWL);
            query.Append(", ");
            query.Append(data.OBSQ);
            query.Append(", ");
            query.Append(data.TOTRF);
            query.Append(", ");
            query.Append(data.FORCPKWLWO);
            query.Append(", '");
            query.Append(data.FORCPKWLWODT);
            query.Append("', ");
            query.Append(data.FORCPKWLW);
            query.Append(", '");
            query.Append(data.FORCPKWLWDT);
            query.Append("', ");
            query.Append(data.FORCPKQWO);
            query.Append(", '");
            query.Append(data.FORCPKQWODT);
            query.Append("', ");
            query.Append(data.FORCPKQW);
            query.Append(", '");
            query.Append(data.FORCPKQWDT);
            query.Append("', ");
            query.Append(data.FORCRFBN[0]);
            query.Append(", ");
            query.Append(data.FORCRFBN[1]);
            query.Append(", ");
            query.Append(data.FORCRFBN[2]);
            query.Append(", ");
            query.Append(data.FORCRFBN[3]);
            query.Append(", ");
            query.Append(data.FORCRFBN[4]);
            query.Append(", ");
            query.Append(data.FORCRFBN[5]);
            query.Append(", ");
            query.Append(data.FORCRFBN[6]);
            query.Append(", ");
            query.Append(data.FORCRFBN[7]);
            query.Append(", ");
            query.Append(data.FORCRFBN[8]);
            query.Append(", ");
            query.Append(data.FORCRFBN[9]);
            query.Append(")");
            try {
                // A failure here also rolls back the whole plot through RemoveData, including any
                // dam rows already inserted by DamQuery.
                if (this.ExecCommand(query.ToString(), DbType.OleDb) == -1) {
                    this.RemoveData();
                    return false;
                }
            }
            catch {
                this.RemoveData();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parameters the up query.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public bool ParameterUpQuery(ParameterData data) {

            // Inserts one DUBMBSNPM row per Parameter entry. Row 0 is the whole-basin row, coded
            // "0000000" and named "<Name> 전체" (whole); row i is coded and named with i in seven
            // digits, e.g. 3 gives "0000003".
            string IndexNum;
            string CompnentName;
            for (int i = 0; i < data.Parameter.Length; i++) {

                if (i == 0) {
                    IndexNum = "0000000";
                    CompnentName = data.Name + " 전체";
                }
                else  {
                    IndexNum = i.ToString("0000000");
                    CompnentName = i.ToString("0000000");
                }


                var query = new StringBuilder(256);

                query.Append("insert into DUBMBSNPM(");
                query.Append("BBSNCD, pltNo, MBSNCD, MBSNNM, PMTP_1, PMTP_2, PM1, PM2, PM3, PM4, PM5, PM6, PM7, PM8) values('");
                // BBSNCD is data.Index in seven digits, e.g. 42 gives "0000042", so
                // ParameterDownQuery must be given the same padded form.
                query.AppendFormat("{0}', '", data.Index.ToString("0000000"));
                query.Append(this.pltNo);
                query.Append("', '");
                query.Append(IndexNum);
                query.Append("', '");
                query.Append(CompnentName);
                query.Append("', '");
                query.Append(data.ValidityRainfall);
                query.Append("', '");
                query.Append(data.ChannelTraceMethod);
                query.Append("', ");
                // Each Parameter[i] must hold at least eight values, mapped to PM1..PM8.
                query.Append(data.Parameter[i][0]);
                query.Append(", ");
                query.Append(data.Parameter[i][1]);
                query.Append(", ");
                query.Append(data.Parameter[i][2]);
                query.Append(", ");
                query.Append(data.Parameter[i][3]);
                query.Append(", ");
                query.Append(data.Parameter[i][4]);
                query.Append(", ");
                query.Append(data.Parameter[i][5]);
                query.Append(", ");
                query.Append(data.Parameter[i][6]);
                query.Append(", ");
                query.Append(data.Parameter[i][7]);
                query.Append(")");

                // A failure on row k returns false after RemoveData, which also deletes rows
                // 0..k-1 already inserted and every other table's rows for this pltNo.
                try {
                    if (this.ExecCommand(query.ToString(), DbType.OleDb) == -1) {
                        this.RemoveData();
                        return false;
                    }
                }
                catch {
                    this.RemoveData();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Removes the data.
        /// </summary>
        protected void RemoveData() {
            // Deletes in the order dam reports, downstream reports, basin parameters, then the Opt
            // file row. Return values are not checked, so a delete that affects nothing still lets
            // the rest run.
            this.ExecCommand("delete from " + DUBDAMRPT + " where pltNo='" + this.pltNo + "'", DbType.OleDb);
            this.ExecCommand("delete from " + DUBDAMDSRPT + " where pltNo='" + this.pltNo + "'", DbType.OleDb);
            this.ExecCommand("delete from DUBMBSNPM where pltNo='" + this.pltNo + "'", DbType.OleDb);
            this.ExecCommand("delete from " + BaseProvider.DUBOPTBINFL + " where pltNo='" + this.pltNo + "'", DbType.OleDb);
        }

        /// <summary>
        /// Removes the parameter data.
        /// </summary>
        /// <param name="REGDT">The REGDT.</param>
        protected void RepresentationRemoveParameterData(string REGDT) {
            // Removes both the parameter rows and the list header for one REGDT, so a partial
            // representative upload leaves neither behind.
            this.ExecCommand("delete from DUBRPPM where REGDT='" + REGDT + "'", DbType.OleDb);
            this.ExecCommand("delete from DUBRPPMLIST where REGDT='" + REGDT + "'", DbType.OleDb);
        }

        /// <summary>
        /// Creates the index.
        /// </summary>
        /// <returns></returns>
        protected string CreatepltNo() {
            // Plot numbers are the four-digit current year plus a six-digit counter. The query
            // takes SUBSTR(PLTNO,5,6) of the highest number for this year and adds 1, e.g. counter
            // "000041" gives "000042". With no rows for the year the counter starts at "000001".
            int iTemp = 0;
            StringBuilder query = new StringBuilder();

            query.Append("select SUBSTR(PLTNO, 5, 6) from ");
            query.Append(DUBOPTBINFL);
            query.Append(" where PLTNO like '");
            query.Append(DateTime.Now.Year.ToString());
            // Sorting the fixed-width PLTNO strings descending puts the largest counter first, so
            // only row 0 is read.
            query.Append("%' order by PLTNO desc");
            var dt = ExecDataSet("PLTNO", query.ToString(), DbType.OleDb);
            if (dt.Rows.Count > 0) {
                iTemp = Convert.ToInt32(dt.Rows[0][0]);
            }
            // The year comes from the local clock (DateTime.Now), not from GetCurrentDateTime.
            return DateTime.Now.Year.ToString("0000") + (iTemp + 1).ToString("000000");
        }

        /// <summary>
        /// Creates the sequence no.
        /// </summary>
        /// <returns></returns>
        protected string CreateSeqNo() {
            // Ten-digit sequence for DUBSYSBINFL; CreateSeqNoSub applies the width.
            return CreateSeqNoSub(DUBSYSBINFL);
        }

        /// <summary>
        /// Ten-digit sequence for the diagram table.
        /// </summary>
        protected string CreateDiaSeqNo() {
            return CreateSeqNoSub(DUBDIABINFL);
        }

        /// <summary>
        /// Ten-digit sequence for the flood-wave system file table.
        /// </summary>
        protected string CreateFldSeqNo() {
            return CreateSeqNoSub(DUBSYSFLDBINFL);
        }

        /// <summary>
        /// Ten-digit sequence for the rough-routing file table.
        /// </summary>
        protected string CreateFldRougSeqNo() {
            return CreateSeqNoSub(DUBSYSFLDBINROUG);
        }

        /// <summary>
        /// Ten-digit sequence for the WL result table.
        /// </summary>
        protected string CreateFldWLSeqNo() {
            return CreateSeqNoSub(BaseProvider.DUBFLDWLBINFL);
        }

        /// <summary>
        /// Ten-digit sequence for the FWI table.
        /// </summary>
        protected string CreateFldFWISeqNo() {
            return CreateSeqNoSub(BaseProvider.DUBFLDBINFL);
        }

        /// <summary>
        /// 시나리오 순서를 생성함
        /// </summary>
        public string CreateSenarioSeqNo() {
            // Scenario sequence numbers are seven digits wide, e.g. "0000007".
            return CreateSeqNoSub(BaseProvider.DUBIMTBINFL, "0000000");
        }

        /// <summary>
        /// 부가파일의 SeqNo를 생성함
        /// </summary>
        /// <returns></returns>
        public string CreateAddSenarioSeqNo() {
            // Seven digits, for attachment rows in DUBIMTATTACHBINFL.
            return CreateSeqNoSub(BaseProvider.DUBIMTATTACHBINFL, "0000000");
        }

        /// <summary>
        /// Seven digits, for scenario result rows.
        /// </summary>
        protected string CreateSenarioResultSeqNo() {
            return CreateSeqNoSub(BaseProvider.DUBIMTRBINFL, "0000000");
        }

        /// <summary>
        /// Creates the sequence no sub.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <returns></returns>
        private string CreateSeqNoSub(string tableName) {
            // The default width is ten digits, e.g. 9 gives "0000000010".
            return this.CreateSeqNoSub(tableName, "0000000000");
        }

        /// <summary>
        /// Creates the sequence no sub.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="format">The format.</param>
        /// <returns></returns>
        private string CreateSeqNoSub(string tableName, string format) {
            // Reads the highest SEQNO and returns it plus 1, zero-padded to the format. Any
            // exception, from the query or from converting a non-numeric SEQNO, is swallowed, and
            // the result then falls back to 1, e.g. "0000000001".
            int iTemp = 0;
            // The descending sort gives the largest value first as long as SEQNO values share one
            // width, which the padded formats above provide.
            string query = "select SEQNO from " + tableName + " order by SEQNO desc";
            try {
                DataTable dt;
                dt = ExecDataSet("pltNo", query, DbType.OleDb);
                if (dt.Rows.Count > 0) {
                    iTemp = Convert.ToInt32(dt.Rows[0][0]);
                }
            }
            catch (Exception) {
            }
            return (iTemp + 1).ToString(format);
        }

        /// <summary>
        /// Parameters the type down query.
        /// </summary>
        /// <param name="pltNo">The index.</param>
        /// <param name="BBSNCD">The BBSNCD.</param>
        /// <returns></returns>
        public DataTable ParameterTypeDownQuery(string pltNo, string BBSNCD) {
            // Returns the two parameter-type columns for one basin and plot; both are the same on
            // every row that ParameterUpQuery writes for a call.
            var query = new StringBuilder(100);
            query.Append("select PMTP_1, PMTP_2 from DUBMBSNPM where BBSNCD = '");
            query.Append(BBSNCD);
            query.Append("' and PLTNO = '");
            query.Append(pltNo);
            query.Append("'");
            return this.ExecDataSet("매개변수타입", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// Parameters the down query.
        /// </summary>
        /// <param name="pltNo">The index.</param>
        /// <param name="BBSNCD">The BBSNCD.</param>
        /// <returns></returns>
        public DataTable ParameterDownQuery(string pltNo, string BBSNCD) {
            // Sorting by MBSNCD puts the "0000000" whole-basin row first, followed by the
            // sub-basins in numeric order, matching the Parameter array order used on insert.
            var query = new StringBuilder(256);
            query.Append("select MBSNNM, PM1, PM2, PM3, PM4, PM5, PM6, PM7, PM8 from DUBMBSNPM ");
            query.Append("where BBSNCD = '");
            query.Append(BBSNCD);
            query.Append("' and PLTNO = '");
            query.Append(pltNo);
            query.Append("' order by MBSNCD Asc");
            return this.ExecDataSet("매개변수", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// Searches the opt list.
        /// </summary>
        /// <param name="pltNo">The index.</param>
        /// <param name="BBSNCD">The BBSNCD.</param>
        /// <param name="damCodeList">List of dam codes.</param>
        /// <returns></returns>
        public DataSet SearchOptList(string pltNo, string BBSNCD, List<string> damCodeList) {
            // With more than one dam code, returns two tables: "댐하류" (downstream station reports
            // for the plot) and "댐유역" (dam reports for the codes from index 1 on). Otherwise it
            // returns only "댐유역", filtered by BBSNCD as the dam code.
            var ds = new DataSet();
            var query = new StringBuilder(256);

            if (damCodeList.Count > 1) {
                query.Append("select b.*, c.USRID, c.USRNM, c.ORG, a.PICNM, a.ETCNM from ");
                query.Append(DUBOPTBINFL);
                query.Append(" a, ");
                query.Append(DUBDAMDSRPT);
                query.AppendFormat(" b, {0} c where a.PLTNO = b.PLTNO and a.USRID = c.USRID ", DUBUSRIF);
                query.Append("and a.PLTNO = '");
                query.Append(pltNo);
                query.Append("'");
                ds.Tables.Add(this.ExecDataSet("댐하류", query.ToString(), DbType.OleDb));

                // Index 0 is left out of the IN list: {"X","D1","D2"} gives "'D1','D2'". The
                // second element must exist, which the Count > 1 check guarantees.
                string damCode = string.Format("'{0}'", damCodeList[1]);
                for (int i = 2; i < damCodeList.Count; i++) {
                    damCode += string.Format(",'{0}'", damCodeList[i]);
                }
                query.Length = 0;
                query.Append("select b.*, c.USRID, c.USRNM, c.ORG, a.PICNM, a.ETCNM from ");
                query.Append(DUBOPTBINFL);
                query.Append(" a, ");
                query.Append(DUBDAMRPT);
                query.AppendFormat(" b, {0} c where a.PLTNO = b.PLTNO and a.USRID = c.USRID ", DUBUSRIF);
                query.Append("and b.DAMCD in (");
                query.Append(damCode);
                query.Append(") and a.PLTNO = '");
                query.Append(pltNo);
                query.Append("' ");
                ds.Tables.Add(this.ExecDataSet("댐유역", query.ToString(), DbType.OleDb));

            }
            else {
                // The single-table case also runs for an empty list. BBSNCD, not a list entry,
                // picks the dam.
                query.Append("select b.*, c.USRID, c.USRNM, c.ORG, a.PICNM, a.ETCNM from ");
                query.Append(DUBOPTBINFL);
                query.Append(" a, ");
                query.Append(DUBDAMRPT);
                query.AppendFormat(" b, {0} c where a.PLTNO = b.PLTNO and a.USRID = c.USRID and b.DAMCD = '", DUBUSRIF);
                query.Append(BBSNCD);
                query.Append("' and a.PLTNO = '");
                query.Append(pltNo);
                query.Append("'");
                ds.Tables.Add(this.ExecDataSet("댐유역", query.ToString(), DbType.OleDb));
            }
            return ds;
        }

        /// <summary>
        /// Representations the parameter list down query.
        /// </summary>
        /// <param name="HYDCD">The HYDCD.</param>
        /// <param name="BBSNCD">The BBSNCD.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="TITLE">The TITLE.</param>
        /// <returns></returns>
        public DataTable RepresentationParameterListDownQuery(string HYDCD, string BBSNCD, SimpleDateTime startDate, SimpleDateTime endDate, string TITLE) {
            // Lists representative-parameter headers. HYDCD matches exactly, BBSNCD as a prefix
            // ("x%"), and REGDT within the two days using 14-character bounds from "000000" to
            // "240000"; TITLE is a substring match with quotes doubled.
            var query = new StringBuilder(512);
            query.Append("select REGDT, BBSNCD, BBSNNM, TITLE from DUBRPPMLIST where HYDCD = '");
            query.Append(HYDCD);
            query.Append("' and BBSNCD like '");
            query.Append(BBSNCD);
            query.Append("%' and REGDT >= '");
            query.Append(startDate.ToString("yyyyMMdd"));
            query.Append("000000' and REGDT <= '");
            query.Append(endDate.ToString("yyyyMMdd"));
            query.Append("240000' and TITLE like '%");
            query.Append(EscapeQuote(TITLE));
            query.Append("%' order by REGDT desc");
            return this.ExecDataSet("대표매개변수리스트", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// Representations the parameter list down query.
        /// </summary>
        /// <returns></returns>
        public DataTable RepresentationParameterListDownQuery() {
            // Unfiltered header list, newest REGDT first.
            var query = new StringBuilder(100);
            query.Append("select REGDT, BBSNCD, BBSNNM, TITLE from DUBRPPMLIST order by REGDT desc");
            return this.ExecDataSet("대표매개변수리스트", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// Representations the parameter down query.
        /// </summary>
        /// <param name="REGDT">The REGDT.</param>
        /// <param name="BBSNCD">The BBSNCD.</param>
        /// <returns></returns>
        public DataTable RepresentationParameterDownQuery(string REGDT, string BBSNCD) {
            // Rows sort by MBSNCD, so the whole-basin row "0000000" comes first, matching the
            // order RepresentationParameterUpQuery wrote.
            var query = new StringBuilder(128);
            query.Append("select MBSNNM, PM1, PM2, PM3, PM4, PM5, PM6, PM7, PM8 from DUBRPPM where BBSNCD = '");
            query.Append(BBSNCD);
            query.Append("' and REGDT='");
            query.Append(REGDT);
            query.Append("' order by MBSNCD asc");
            return this.ExecDataSet("대표매개변수", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// Representations the parameter type down query.
        /// </summary>
        /// <param name="REGDT">The REGDT.</param>
        /// <param name="BBSNCD">The BBSNCD.</param>
        /// <returns></returns>
        public DataTable RepresentationParameterTypeDownQuery(string REGDT, string BBSNCD) {
            // Returns the type columns for each matching row; callers normally need only the
            // first, since one call writes the same types on every row.
            var query = new StringBuilder(128);
            query.Append("select PMTP_1, PMTP_2 from DUBRPPM where BBSNCD = '");
            query.Append(BBSNCD);
            query.Append("' and REGDT='");
            query.Append(REGDT);
            query.Append("'");
            return this.ExecDataSet("대표매개변수타입", query.ToString(), DbType.OleDb);
        }

        /// <summary>
        /// Representations the parameter up query.
        /// </summary>
        /// <param name="REGDT">The REGDT.</param>
        /// <param name="HYDCD">The HYDCD.</param>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public bool RepresentationParameterUpQuery(string REGDT, string HYDCD, ParameterData data) {

            // Same row layout as ParameterUpQuery (row 0 whole basin, then seven-digit sub-basin
            // codes), but written to DUBRPPM under REGDT and HYDCD instead of the plot number.
            string IndexNum;
            string CompnentName;
            for (int i = 0; i < data.Parameter.Length; i++) {

                if (i == 0) {
                    IndexNum = "0000000";
                    CompnentName = data.Name + " 전체";
                }
                else  {
                    IndexNum = i.ToString("0000000");
                    CompnentName = i.ToString("0000000");
                }

                var query = new StringBuilder(128);

                query.Append("insert into DUBRPPM(REGDT, HYDCD, BBSNCD, MBSNCD, MBSNNM, PMTP_1, PMTP_2, PM1, PM2, PM3, PM4, PM5, PM6, PM7, PM8) ");
                query.Append("values('");
                query.Append(REGDT);
                query.Append("', '");
                query.Append(HYDCD);
                query.Append("', '");
                query.Append(data.Index.ToString("0000000"));
                query.Append("', '");
                query.Append(IndexNum);
                query.Append("', '");
                query.Append(CompnentName);
                query.Append("', '");
                query.Append(data.ValidityRainfall);
                query.Append("', '");
                query.Append(data.ChannelTraceMethod);
                query.Append("', ");
                query.Append(data.Parameter[i][0]);
                query.Append(", ");
                query.Append(data.Parameter[i][1]);
                query.Append(", ");
                query.Append(data.Parameter[i][2]);
                query.Append(", ");
                query.Append(data.Parameter[i][3]);
                query.Append(", ");
                query.Append(data.Parameter[i][4]);
                query.Append(", ");
                query.Append(data.Parameter[i][5]);
                query.Append(", ");
                query.Append(data.Parameter[i][6]);
                query.Append(", ");
                query.Append(data.Parameter[i][7]);
                query.Append(")");

                // On failure RepresentationRemoveParameterData deletes every DUBRPPM and
                // DUBRPPMLIST row with this REGDT, including rows from earlier loop passes.
                try {
                    if (this.ExecCommand(query.ToString(), DbType.OleDb) == -1) {
                        this.RepresentationRemoveParameterData(REGDT);
                        return false;
                    }
                }
                catch (Exception) {
                    this.RepresentationRemoveParameterData(REGDT);
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// Representations the parameter up query.
        /// </summary>
        /// <param name="REGDT">The REGDT.</param>
        /// <param name="HYDCD">The HYDCD.</param>
        /// <param name="BBSNCD">The BBSNCD.</param>
        /// <param name="TITLE">The TITLE.</param>
        /// <param name="USRID">The USRID.</param>
        /// <param name="BBSNNM">The BBSNNM.</param>
        /// <returns></returns>
        public bool RepresentationParameterUpQuery(string REGDT, string HYDCD, string BBSNCD, string TITLE, string USRID, string BBSNNM) {
            // Writes the header row for one representative set. TITLE goes through EscapeQuote;
            // the other values go in as given.
            var query = new StringBuilder(128);
            query.Append("insert into DUBRPPMLIST(REGDT, HYDCD, BBSNCD, TITLE, USRID, BBSNNM)");
            query.Append("values('");
            query.Append(REGDT);
            query.Append("', '");
            query.Append(HYDCD);
            query.Append("', '");
            query.Append(BBSNCD);
            query.Append("', '");
            query.Append(EscapeQuote(TITLE));
            query.Append("', '");
            query.Append(USRID);
            query.Append("', '");
            query.Append(BBSNNM);
            query.Append("')");

            // A failed header insert also clears the matching parameter rows, so calling this
            // after the parameter rows are written keeps both tables consistent.
            try {
                if (this.ExecCommand(query.ToString(), DbType.OleDb) == -1) {
                    this.RepresentationRemoveParameterData(REGDT);
                    return false;
                }
            }
            catch (Exception) {
                this.RepresentationRemoveParameterData(REGDT);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Singles the select query.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="DataTableName">Name of the data table.</param>
        /// <returns></returns>
        public virtual DataTable SingleSelectQuery(string query, string DataTableName) {
            // Runs the caller's SQL text as-is against the OleDb connection type and names the
            // table as requested.
            return this.ExecDataSet(DataTableName, query, DbType.OleDb);
        }

        /// <summary>
        /// Singles the update query.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns></returns>
        public virtual bool SingleUpdateQuery(string query) {
            // Only a -1 result or an exception counts as failure; 0 affected rows still returns
            // true.
            try {
                if (this.ExecCommand(query, DbType.OleDb) == -1) {
                    return false;
                }
            }
            catch (Exception) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rdapses the select query.
        /// </summary>
        /// <param name="currentDate">The current date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="dbCode">The db code.</param>
        /// <param name="RainforeRg">The rainfore rg.</param>
        /// <returns></returns>
        public DataSet RdapsSelectQuery(SimpleDateTime currentDate, SimpleDateTime endDate, string dbCode, string RainforeRg) {
            // RainforeRg picks one aggregate column and its source table through exact-string if
            // tests. The first three options sum a statistic column of KPPM_1HR_COSFIM, one
            // averages RN across KPPM_1HR_DBASE1, and the numbered options sum RN only for the
            // matching MODEL through DECODE.
            try {
                var query = new StringBuilder(256);
                var ds = new DataSet();

                query.Append("select DAMCD ");
                // TM is assumed to be a 10-digit yyyyMMddHH key and is shown as "yyyy/MM/dd
                // HH:00".
                query.Append(", (SUBSTR(TM, 0, 4) || '/' || SUBSTR(TM, 5, 2) || '/' || SUBSTR(TM, 7, 2) || ' ' || SUBSTR(TM, 9, 2) || ':00') TM_ ");
                // If RainforeRg matches none of the listed strings, no aggregate column and no
                // FROM clause are appended.
                if (RainforeRg == "평균(유역평균)_KMA") {
                    query.Append(", sum(RN_AVG) from KPPM_1HR_COSFIM "); }

                if (RainforeRg == "최대(75%ile/Max)_KMA") {
                    query.Append(", sum(RN_MIX) from KPPM_1HR_COSFIM "); }

                if (RainforeRg == "최소(25%ile)_KMA") {
                    query.Append(", sum(RN_25P) from KPPM_1HR_COSFIM "); }

                if (RainforeRg == "KPPM평균_Peltenex") {
                    query.Append(", avg(RN) from KPPM_1HR_DBASE1 "); }

                if (RainforeRg == "KPPM01_Peltenex") {
                    query.Append(", sum(decode(MODEL,'G_KPPM01',RN)) from KPPM_1HR_DBASE1 "); }

                if (RainforeRg == "KPPM02_Peltenex") {
                    query.Append(", sum(decode(MODEL,'G_KPPM02',RN)) from KPPM_1HR_DBASE1 "); }

                if (RainforeRg == "KPPM03_Peltenex") {
                    query.Append(", sum(decode(MODEL,'G_KPPM03',RN)) from KPPM_1HR_DBASE1 "); }

                if (RainforeRg == "KPPM04_Peltenex") {
                    query.Append(", sum(decode(MODEL,'G_KPPM04',RN)) from KPPM_1HR_DBASE1 "); }

                if (RainforeRg == "KPPM05_Peltenex") {
                    query.Append(", sum(decode(MODEL,'G_KPPM05',RN)) from KPPM_1HR_DBASE1 "); }

                if (RainforeRg == "KPPM06_Peltenex") {
                    query.Append(", sum(decode(MODEL,'G_KPPM06',RN)) from KPPM_1HR_DBASE1 "); }

                if (RainforeRg == "KPPM07_Peltenex") {
                    query.Append(", sum(decode(MODEL,'G_KPPM07',RN)) from KPPM_1HR_DBASE1 "); }

                if (RainforeRg == "KPPM08_Peltenex") {
                    query.Append(", sum(decode(MODEL,'G_KPPM08',RN)) from KPPM_1HR_DBASE1 "); }

                if (RainforeRg == "KPPM09_Peltenex") {
                    query.Append(", sum(decode(MODEL,'G_KPPM09',RN)) from KPPM_1HR_DBASE1 "); }

                if (RainforeRg == "KPPM10_Peltenex") {
                    query.Append(", sum(decode(MODEL,'G_KPPM10',RN)) from KPPM_1HR_DBASE1 "); }

                // Both time bounds are exclusive, so the hour of currentDate and the hour of
                // endDate are not returned.
                query.Append("where TM > '");
                query.Append(currentDate.ToString("yyyyMMddHH"));
                query.Append("' ");
                query.Append("and TM < '");
                query.Append(endDate.ToString("yyyyMMddHH"));
                query.Append("' ");
                query.Append("and DAMCD = '");
                query.Append(dbCode);
                query.Append("' ");
                query.Append("group by DAMCD, TM  order by DAMCD, TM asc");
                DataTable dt = this.ExecDataSet("RDAPS", query.ToString(), DbType.OleDb);
                ds.Tables.Add(dt);
                return ds;
            }
            catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// Rdaps_updates the select query.
        /// </summary>
        /// <returns></returns>
        public string Rdaps_update_SelectQuery() {
            // Reads the first row's TM_UPDATE as text; an empty table makes Rows[0] throw.
            string query = string.Format("select TM_UPDATE from KPPM_COSFIM_UPDATE");
            return this.ExecDataSet("version", query, DbType.OleDb).Rows[0]["TM_UPDATE"].ToString();
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <returns></returns>
        public Version GetVersion() {
            // The parameterless form asks for the Application entry.
            return this.GetVersion(VersionType.Application);
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public Version GetVersion(VersionType type) {
            // CSTYPE is the enum value in two digits, e.g. 1 gives "01". The stored VER text must
            // parse as System.Version ("major.minor" or longer), or the constructor throws; a
            // missing row makes Rows[0] throw.
            string query = string.Format("select VER from DUBCSVER where CSTYPE = '{0}'", ((int)type).ToString("00"));
            var ver = this.ExecDataSet("version", query, DbType.OleDb).Rows[0]["VER"].ToString();
            return new Version(ver);
        }

        /// <summary>
        /// Gets the COSFIM version.
        /// </summary>
        /// <returns></returns>
        public Version GetCOSFIMVersion() {
            // Same lookup with the COSFIM entry.
            return this.GetVersion(VersionType.COSFIM);
        }

        /// <summary>
        /// Gets the FLDWAV version.
        /// </summary>
        /// <returns></returns>
        public Version GetFLDWAVVersion() {
            // Same lookup with the FLDWAV entry.
            return this.GetVersion(VersionType.FLDWAV);
        }

        /// <summary>
        /// Determines whether the specified index is exists add file.
        /// </summary>
        /// <param name="pltNo">The pltNo.</param>
        /// <returns></returns>
        public string ExistsAddFile(string pltNo) {
            // Returns the trimmed ETCNM for the plot, or an empty string when no row exists; a
            // null ETCNM also becomes empty through DBNull.ToString.
            var query = new StringBuilder(128);
            query.Append("select ETCNM from ");
            query.Append(DUBOPTBINFL);
            query.Append(" where PLTNO = '");
            query.Append(pltNo);
            query.Append("'");

            var dt = this.ExecDataSet("table", query.ToString(), DbType.OleDb);
            if (dt.Rows.Count == 0) {
                return string.Empty;
            }

            var result = (dt.Rows[0][0].ToString());
            return result.Trim();
        }

        /// <summary>
        /// Determines whether [is contain power] [the specified code].
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        public bool IsContainPower(string code) {
            // Null and empty lists both return false before the scan; otherwise it looks for an
            // exact, case-sensitive match.
            if (powerList == null) {
                return false;
            }
            if (powerList.Count == 0) {
                return false;
            }

            foreach (var item in powerList) {
                if (item == code) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Files the up load.
        /// </summary>
        /// <param name="fldFile">The FLDWAV file data.</param>
        /// <returns></returns>
        public string FldWavFileUpLoad(FldFileData fldFile) {

            // The sequence number is fetched before the file is read, so a missing file throws
            // without using up a row.
            string seqNo = this.CreateFldSeqNo();
            try {
                // Reading the whole file first gives FLSIZE its byte count for the insert.
                var data = File.ReadAllBytes(fldFile.FilePath);
                string query;
                // FLBIN is inserted as the literal 'a'; the real bytes are written afterwards by
                // FileUpLoad into the row with this SEQNO. REGDT is the local time in
                // yyyyMMddHHmm.
                query = string.Format("insert into {0}(SEQNO, SYSFLTYPE, HYDCD, APPLYDT, HISTORY, REGDT, FLSIZE, FLNM, FLBIN) " +
                                      "values('{1}', '{2}', '{3}', '{4}', '{5}', '{6}', {7}, '{8}', 'a')", DUBSYSFLDBINFL, seqNo,
                                      fldFile.SYSFLTYPE, fldFile.HYDCD, fldFile.ApplyDate, EscapeQuote(fldFile.HISTORY),
                                      DateTime.Now.ToString("yyyyMMddHHmm"),
                                      data.Length, fldFile.FileName);
                // The insert's return value is not checked, so a failed insert only shows up if
                // FileUpLoad or the update then fails.
                this.ExecCommand(query, DbType.OleDb);

                var fileUpLoadData = new FileUpLoadData();
                fileUpLoadData.TableName = DUBSYSFLDBINFL;
                fileUpLoadData.ColumnName = "FLBIN";
                fileUpLoadData.IndexColumnName = "SEQNO";
                fileUpLoadData.IndexColumnValue = seqNo;
                fileUpLoadData.BinaryData = data;
                this.FileUpLoad(fileUpLoadData);
                // HISTORY is written again after the bytes are stored, using the same escaped text
                // as the insert.
                query = string.Format("update {0} set HISTORY = '{1}' where SEQNO = {2}", DUBSYSFLDBINFL,
                                      EscapeQuote(fldFile.HISTORY), seqNo);
                this.ExecCommand(query, DbType.OleDb);

            }
            catch {
                // catch { throw; } rethrows unchanged, so no cleanup runs and a row with
                // placeholder content can remain after a FileUpLoad failure.
                throw;
            }
            return seqNo;
        }

        /// <summary>
        /// Files the down load.
        /// </summary>
        /// <param name="seqNo">The no.</param>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public string FldWavFileDownLoad(string seqNo, string filePath) {
            // Gets the bytes for one SEQNO and overwrites filePath with them; the returned name is
            // FileDownLoad's FileName.
            var result = this.FileDownLoad(DUBSYSFLDBINFL, "APPLYDT", "FLBIN", "SEQNO", seqNo);
            File.WriteAllBytes(filePath, result.FileByte);
            return result.FileName;
        }

        /// <summary>
        /// WAV 하도귀적 시스템 파일을 업로드한다.
        /// </summary>
        /// <param name="fldFile"></param>
        /// <returns></returns>
        public string FldWavRougFileUpLoad(FldFileData fldFile) {
            // Same insert, bytes, HISTORY sequence as the flood-wave upload, on the rough-routing
            // table, with no REGDT or SYSFLTYPE column.
            string seqNo = this.CreateFldRougSeqNo();
            try {
                var data = File.ReadAllBytes(fldFile.FilePath);
                string query;
                query = string.Format("insert into {0}(SEQNO, HYDCD, APPLYDT, HISTORY, FLSIZE, FLNM, FLBIN) " +
                                      "values('{1}', '{2}', '{3}','{4}',{5},'{6}', 'a')", DUBSYSFLDBINROUG, seqNo,
                                      fldFile.HYDCD, fldFile.ApplyDate,
                                      fldFile.HISTORY, data.Length, fldFile.FileName);
                this.ExecCommand(query, DbType.OleDb);

                var fileUpLoadData = new FileUpLoadData();
                fileUpLoadData.TableName = DUBSYSFLDBINROUG;
                fileUpLoadData.ColumnName = "FLBIN";
                fileUpLoadData.IndexColumnName = "SEQNO";
                fileUpLoadData.IndexColumnValue = seqNo;
                fileUpLoadData.BinaryData = data;
                this.FileUpLoad(fileUpLoadData);
                query = string.Format("update {0} set HISTORY = '{1}' where SEQNO = {2}", DUBSYSFLDBINROUG,
                                      fldFile.HISTORY, seqNo);
                this.ExecCommand(query, DbType.OleDb);
            }
            catch {
                throw;
            }
            return seqNo;
        }

        /// <summary>
        /// WAV 하도귀적 시스템 파일을 다운로드한다.
        /// </summary>
        /// <param name="seqNo"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public string FldWavRougFileDownLoad(string seqNo, string filePath) {
            // Looks the record up by SEQNO, with FLNM as the name column, and writes the bytes to
            // filePath.
            var result = this.FileDownLoad(DUBSYSFLDBINROUG, "FLNM", "FLBIN", "SEQNO", seqNo);
            File.WriteAllBytes(filePath, result.FileByte);
            return result.FileName;
        }

        /// <summary>
        /// Blcs the file up load.
        /// </summary>
        /// <param name="blcFile">The BLC file data.</param>
        public void BlcFileUpload(BlcFileData blcFile) {

            // Stores a BLC system file with the caller's ID as USRID. The method returns nothing,
            // so the caller does not get the generated SEQNO.
            string seqNo = this.CreateSeqNo();
            try {
                var data = File.ReadAllBytes(blcFile.BlcFilePath);
                string query;
                // HYDCD and DAMCD are placed unquoted ({3}, {4}), so they go into SQL as bare
                // tokens, unlike the quoted codes in the other uploads.
                query = string.Format("insert into {0}(SEQNO, SYSFLTYPE, HYDCD, DAMCD, APPLYDT, HISTORY, REGDT, FLSIZE, FLNM, FLBIN, USRID) " +
                                      "values('{1}', '{2}', {3}, {4}, '{5}', '{6}', '{7}', {8}, '{9}', 'a', '{10}')", DUBSYSBINFL, seqNo,
                                      blcFile.SYSFLTYPE, blcFile.HYDCD, blcFile.DAMCD, blcFile.ApplyDate, blcFile.HISTORY,
                                      DateTime.Now.ToString("yyyyMMddHHmm"),
                                      data.Length, blcFile.BlcFileName, this.ID);
                this.ExecCommand(query, DbType.OleDb);

                var fileUpLoadData = new FileUpLoadData();
                fileUpLoadData.TableName = DUBSYSBINFL;
                fileUpLoadData.ColumnName = "FLBIN";
                fileUpLoadData.IndexColumnName = "SEQNO";
                fileUpLoadData.IndexColumnValue = seqNo;
                fileUpLoadData.BinaryData = data;
                // FileUpLoad targets the row just inserted by matching SEQNO to the generated
                // value.
                this.FileUpLoad(fileUpLoadData);
                query = string.Format("update {0} set HISTORY = '{1}' where SEQNO = {2}", DUBSYSBINFL,
                                      blcFile.HISTORY, seqNo);
                this.ExecCommand(query, DbType.OleDb);

            }
            catch {
                throw;
            }
        }

        /// <summary>
        /// Blcs the file down load.
        /// </summary>
        /// <param name="seqNo">The no.</param>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public string BlcFileDownLoad(string seqNo, string filePath) {
            // Fetches by SEQNO with FLNM as the name column and overwrites filePath.
            var result = this.FileDownLoad(DUBSYSBINFL, "FLNM", "FLBIN", "SEQNO", seqNo);
            File.WriteAllBytes(filePath, result.FileByte);
            return result.FileName;
        }

        /// <summary>
        /// Diagrams the file down load.
        /// </summary>
        /// <param name="seqNo">The no.</param>
        /// <param name="filePath">The file path.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public string DiagramFileDownLoad(string seqNo, string filePath, ModelType type) {
            // Fetches the diagram bytes by SEQNO, with REGDT given as the name column, and writes
            // them to filePath.
            var result = this.FileDownLoad(DUBDIABINFL, "REGDT", "FLBIN", "SEQNO", seqNo);
            File.WriteAllBytes(filePath, result.FileByte);
            return result.FileName;
        }

        /// <summary>
        /// Optimals the file up load.
        /// </summary>
        /// <param name="optFile">The opt file.</param>
        public void OptFileUpLoad(OptFileData optFile) {

            // Sets the shared pltNo before anything else, so RemoveData in the catch block targets
            // this upload's number, and DamQuery, HnQuery and ParameterUpQuery then attach to it.
            this.pltNo = this.CreatepltNo();

            try {
                var data = File.ReadAllBytes(optFile.OptFilePath);
                var pic = File.ReadAllBytes(optFile.PicFilePath);
                // When EtcFilePath is a single space there is no extra file: a one-byte zero array
                // is stored, so ETCSIZE is 1 rather than 0.
                var etc = new byte[1];
                if (optFile.EtcFilePath != " ")
                    etc = File.ReadAllBytes(optFile.EtcFilePath);

                string query;

                // The row carries three placeholder 'a' BLOB columns (FLBIN, PICBIN, ETCBIN) and
                // three sizes taken from the arrays read above.
                query = string.Format("insert into {0}(PLTNO, HYDCD, PLTTYPE, CONTENTS, REGDT, PLTDT, FLSIZE, FLNM, FLBIN, PICSIZE, PICNM, PICBIN, ETCSIZE, ETCNM, ETCBIN, USRID, DAMCD) " +
                                      "values('{1}', '{2}', '{3}', '{4}', '{5}', '{6}', {7}, '{8}', 'a', {9} , '{10}', 'a', {11}, '{12}', 'a', '{13}', '{14}')", DUBOPTBINFL, this.pltNo, optFile.HYDCD, optFile.PLTTYPE,
                                      EscapeQuote(optFile.CONTENTS), DateTime.Now.ToString("yyyyMMddHHmm"),
                                      optFile.CurrentDate, data.Length.ToString(), optFile.OptFileName, pic.Length.ToString(), optFile.PicFileName, etc.Length.ToString(), optFile.EtcFileName,
                                      this.ID,
                                      optFile.DAMCD);

                // A -1 insert result deletes the plot's rows and throws InvalidOperationException
                // ("could not save the Opt file information"). The catch below then calls
                // RemoveData again and rethrows.
                if (this.ExecCommand(query, DbType.OleDb) == -1) {
                    this.RemoveData();
                    throw new InvalidOperationException("Opt 파일의 정보를 저장하지 못했습니다.");
                }
                // One FileUpLoadData is reused for the three BLOBs; only ColumnName and BinaryData
                // change between calls, and each call must finish before the next field change.
                var fileUpLoadData = new FileUpLoadData();
                fileUpLoadData.TableName = DUBOPTBINFL;
                fileUpLoadData.ColumnName = "FLBIN";
                fileUpLoadData.IndexColumnName = "pltNo";
                fileUpLoadData.IndexColumnValue = this.pltNo;
                fileUpLoadData.BinaryData = data;
                this.FileUpLoad(fileUpLoadData);
                fileUpLoadData.ColumnName = "PICBIN";
                fileUpLoadData.IndexColumnValue = this.pltNo;
                fileUpLoadData.BinaryData = pic;
                this.FileUpLoad(fileUpLoadData);
                fileUpLoadData.ColumnName = "ETCBIN";
                fileUpLoadData.IndexColumnValue = this.pltNo;
                fileUpLoadData.BinaryData = etc;
                this.FileUpLoad(fileUpLoadData);

                // CONTENTS is written again after the BLOBs, escaped as in the insert; a -1 result
                // takes the same rollback path.
                query = string.Format("update {0} set CONTENTS = '{1}' where pltNo = '{2}'", DUBOPTBINFL,
                                     EscapeQuote(optFile.CONTENTS), this.pltNo);
                if (this.ExecCommand(query, DbType.OleDb) == -1) {
                    this.RemoveData();
                    throw new InvalidOperationException("Opt 파일의 정보를 저장하지 못했습니다.");
                }
            }
            catch {
                this.RemoveData();
                throw;
            }
        }

        /// <summary>
        /// Diagrams the file up load.
        /// </summary>
        /// <param name="diaFile">The diagram file data.</param>
        /// <returns></returns>
        public string DiagramFileUpLoad(DiagramFileData diaFile) {

            // Stores a diagram under a new ten-digit SEQNO. HISTORY comes from CONTENTS and REGDT
            // from the caller, not from the clock.
            string seqNo = this.CreateDiaSeqNo();
            try {
                var data = File.ReadAllBytes(diaFile.FilePath);
                string query;
                // TYPE receives the ModelType integer in quotes, while HYDCD and DAMCD go in
                // unquoted.
                query = string.Format("insert into {0}(SEQNO, TYPE, HYDCD, DAMCD, HISTORY, REGDT, FLBIN) " +
                                      "values('{1}', '{2}', {3}, {4}, '{5}', '{6}', 'a')", DUBDIABINFL, seqNo,
                                      (int)diaFile.ModelType, diaFile.HYDCD, diaFile.DAMCD,
                                      EscapeQuote(diaFile.CONTENTS), diaFile.REGDT);
                this.ExecCommand(query, DbType.OleDb);

                var fileUpLoadData = new FileUpLoadData();
                fileUpLoadData.TableName = DUBDIABINFL;
                fileUpLoadData.ColumnName = "FLBIN";
                fileUpLoadData.IndexColumnName = "SEQNO";
                fileUpLoadData.IndexColumnValue = seqNo;
                fileUpLoadData.BinaryData = data;
                this.FileUpLoad(fileUpLoadData);
                query = string.Format("update {0} set HISTORY = '{1}' where SEQNO = {2}", DUBDIABINFL, EscapeQuote(diaFile.CONTENTS), seqNo);
                this.ExecCommand(query, DbType.OleDb);
            }
            catch {
                throw;
            }
            return seqNo;
        }

        /// <summary>
        /// Optimals the file down load.
        /// </summary>
        /// <param name="pltNo">The pltNo.</param>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public string OptFileDownLoad(string pltNo, string filePath) {
            // The main Opt file is fetched by PLTNO, with FLNM as its name column.
            var result = this.FileDownLoad(DUBOPTBINFL, "FLNM", "FLBIN", "PLTNO", pltNo);
            File.WriteAllBytes(filePath, result.FileByte);
            return result.FileName;
        }

        /// <summary>
        /// Graphs the file down load.
        /// </summary>
        /// <param name="pltNo">The pltNo.</param>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public string GraphFileDownLoad(string pltNo, string filePath) {
            // The picture is stored in the same Opt row; PICNM and PICBIN select it.
            var result = this.FileDownLoad(DUBOPTBINFL, "PICNM", "PICBIN", "PLTNO", pltNo);
            File.WriteAllBytes(filePath, result.FileByte);
            return result.FileName;
        }
        /// <summary>
        /// Adds the file down load.
        /// </summary>
        /// <param name="pltNo">The pltNo.</param>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public string AddFileDownLoad(string pltNo, string filePath) {
            // The extra file is optional, so ExistsAddFile is asked first. An empty name means
            // none was stored, and the method returns that empty string without downloading.
            var ReFileName = string.Empty;

            ReFileName = this.ExistsAddFile(pltNo);

            if (string.IsNullOrEmpty(ReFileName)) {
                return ReFileName;
            }

            var result = this.FileDownLoad(DUBOPTBINFL, "ETCNM", "ETCBIN", "PLTNO", pltNo);
            // Here filePath is a folder: the bytes are written to filePath joined with the stored
            // ETCNM, unlike the other downloads, which take a full file path.
            File.WriteAllBytes(Path.Combine(filePath, ReFileName), result.FileByte);
            return result.FileName;
        }


        /// <summary>
        /// WAV WL 결과 파일을 업로드한다.
        /// </summary>
        /// <param name="fldFile"></param>
        /// <returns></returns>
        public string FldWavWLFileUpLoad(FldResultData fldFile) {
            // Stores a WL result with its time unit, start time, total hours and lead time, under
            // a new ten-digit SEQNO and the caller's ID.
            string seqNo = this.CreateFldWLSeqNo();
            try {
                var data = File.ReadAllBytes(fldFile.FilePath);
                string query;
                query = string.Format("insert into {0}(SEQNO, HYDCD, TIMEUNIT, STARTDT, TOTHR, REGDT, HISTORY, PRETIME, USRID, FLBIN) " +
                                      "values('{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', 'a')", BaseProvider.DUBFLDWLBINFL, seqNo,
                                      fldFile.HYDCD, fldFile.TIMEUNIT, fldFile.StartDate, fldFile.TOTHR,
                                      DateTime.Now.ToString("yyyyMMddHHmm"), fldFile.HISTORY, fldFile.PRETIME, this.ID);
                this.ExecCommand(query, DbType.OleDb);

                var fileUpLoadData = new FileUpLoadData();
                fileUpLoadData.TableName = BaseProvider.DUBFLDWLBINFL;
                fileUpLoadData.ColumnName = "FLBIN";
                fileUpLoadData.IndexColumnName = "SEQNO";
                fileUpLoadData.IndexColumnValue = seqNo;
                fileUpLoadData.BinaryData = data;
                this.FileUpLoad(fileUpLoadData);
                query = string.Format("update {0} set HISTORY = '{1}' where SEQNO = {2}", BaseProvider.DUBFLDWLBINFL,
                                      fldFile.HISTORY, seqNo);
                this.ExecCommand(query, DbType.OleDb);
            }
            catch {
                throw;
            }
            return seqNo;
        }

        /// <summary>
        /// WAV WL 결과 파일을 다운로드한다.
        /// </summary>
        /// <param name="seqNo"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public string FldWavWLFileDownLoad(string seqNo, string filePath) {
            // No name column is given, so the name returned depends on how FileDownLoad handles a
            // null fileColumnName.
            var result = this.FileDownLoad(BaseProvider.DUBFLDWLBINFL, null, "FLBIN", "SEQNO", seqNo);
            File.WriteAllBytes(filePath, result.FileByte);
            return result.FileName;
        }

        /// <summary>
        /// WAV FWI 파일을 업로드한다.
        /// </summary>
        /// <param name="fldFile"></param>
        /// <returns></returns>
        public string FldWavFWIFileUpLoad(FldFileData fldFile) {

            // The FWI upload records only HYDCD, REGDT, HISTORY and USRID, then writes the bytes
            // and rewrites HISTORY, as the other uploads do.
            string seqNo = this.CreateFldFWISeqNo();
            try {
                var data = File.ReadAllBytes(fldFile.FilePath);
                string query;
                query = string.Format("insert into {0}(SEQNO, HYDCD, REGDT, HISTORY, USRID, FLBIN) values('{1}', '{2}', '{3}', '{4}', '{5}', 'a')"
                                      , BaseProvider.DUBFLDBINFL, seqNo,
                                      fldFile.HYDCD, DateTime.Now.ToString("yyyyMMddHHmm"), fldFile.HISTORY, this.ID);
                this.ExecCommand(query, DbType.OleDb);

                var fileUpLoadData = new FileUpLoadData();
                fileUpLoadData.TableName = BaseProvider.DUBFLDBINFL;
                fileUpLoadData.ColumnName = "FLBIN";
                fileUpLoadData.IndexColumnName = "SEQNO";
                fileUpLoadData.IndexColumnValue = seqNo;
                fileUpLoadData.BinaryData = data;
                this.FileUpLoad(fileUpLoadData);
                query = string.Format("update {0} set HISTORY = '{1}' where SEQNO = {2}", BaseProvider.DUBFLDBINFL,
                                      fldFile.HISTORY, seqNo);
                this.ExecCommand(query, DbType.OleDb);
            }
            catch {
                throw;
            }
            return seqNo;
        }

        /// <summary>
        /// WAV FWI 파일을 다운로드한다.
        /// </summary>
        /// <param name="seqNo"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public string FldWavFWIFileDownLoad(string seqNo, string filePath) {
            // Fetches by SEQNO without a name column and overwrites filePath.
            var result = this.FileDownLoad(BaseProvider.DUBFLDBINFL, null, "FLBIN", "SEQNO", seqNo);
            File.WriteAllBytes(filePath, result.FileByte);
            return result.FileName;
        }

        /// <summary>
        /// IMT Senario File을 파일에서 읽어 DB에 Upload 하는 기능
        /// </summary>
        /// <param name="seqNo">SEQNO (SEQNO_****)</param>
        /// <param name="filePath">시나리오 파일전체 경로</param>
        /// <returns>SeqNo</returns>
        public string SenarioFileUpLoad(string seqNo, string filePath) {
            // Only the FLBIN bytes are written through FileUpLoad; unlike the other uploads, no
            // INSERT runs here, and the caller's seqNo is returned unchanged.
            try {
                var data = File.ReadAllBytes(filePath);

                var fileUpLoadData = new FileUpLoadData();
                fileUpLoadData.TableName = BaseProvider.DUBIMTBINFL;
                fileUpLoadData.ColumnName = "FLBIN";
                fileUpLoadData.IndexColumnName = "SEQNO";
                fileUpLoadData.IndexColumnValue = seqNo;
                fileUpLoadData.BinaryData = data;
                this.FileUpLoad(fileUpLoadData);
            }
            catch (Exception ex) {
                throw ex;
            }
            return seqNo;
        }

        /// <summary>
        /// IMT Senario Data를 다운로드한다. Blob Data의 경우 바이트 배열로 넘어온다.
        /// </summary>
        /// <param name="seqNo">Seq No (Seq_0000000000)</param>
        /// <param name="filePath">저장할 파일 경로</param>
        /// <returns></returns>
        public string SenarioFileDownLoad(string seqNo, string filePath) {
            // Writes the scenario bytes to filePath; use GetSenarioFileBytes to keep them in
            // memory instead.
            var result = this.FileDownLoad(BaseProvider.DUBIMTBINFL, null, "FLBIN", "SEQNO", seqNo);
            File.WriteAllBytes(filePath, result.FileByte);
            return result.FileName;
        }

        /// <summary>
        /// IMT Senario Data를 바이트 배열로 가져온다.
        /// </summary>
        /// <param name="seqNo"></param>
        /// <returns></returns>
        public byte[] GetSenarioFileBytes(string seqNo) {
            // Same lookup as SenarioFileDownLoad, without touching the disk.
            var result = this.FileDownLoad(BaseProvider.DUBIMTBINFL, null, "FLBIN", "SEQNO", seqNo);
            return result.FileByte;
        }

        /// <summary>
        /// IMT 결과 파일을 업로드한다.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="senarioSeqno"></param>
        /// <param name="damCode"></param>
        /// <param name="progressTime"></param>
        /// <returns></returns>
        public string SenarioResultFileUpLoad(string filePath, string senarioSeqno, string damCode, SimpleDateTime progressTime) {
            // Result rows link back to a scenario through SENARIONO. PTIME is progressTime's date
            // part in yyyyMMddHHmm, and REGDT is the local clock.
            string newSeqNo = this.CreateSenarioResultSeqNo();
            try {
                var data = File.ReadAllBytes(filePath);
                string query;
                query = string.Format("insert into {0}(USRID, SEQNO, SENARIONO, DAMCD, PTIME, REGDT) values('{1}', '{2}', '{3}', '{4}', '{5}', '{6}')",
                    BaseProvider.DUBIMTRBINFL, this.ID, newSeqNo, senarioSeqno, damCode, progressTime.Date.ToString("yyyyMMddHHmm"), DateTime.Now.ToString("yyyyMMddHHmm"));
                this.ExecCommand(query, DbType.OleDb);

                var fileUpLoadData = new FileUpLoadData();
                fileUpLoadData.TableName = BaseProvider.DUBIMTRBINFL;
                fileUpLoadData.ColumnName = "FLBIN";
                fileUpLoadData.IndexColumnName = "SEQNO";
                fileUpLoadData.IndexColumnValue = newSeqNo;
                fileUpLoadData.BinaryData = data;
                this.FileUpLoad(fileUpLoadData);
            }
            catch (Exception ex) {
                throw ex;
            }
            return newSeqNo;
        }

        /// <summary>
        /// IMT 결과 파일을 다운로드한다.
        /// </summary>
        /// <param name="seqNo"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public string SenarioResultFileDownLoad(string seqNo, string filePath) {
            // Fetches one result file by its seven-digit SEQNO and overwrites filePath.
            var result = this.FileDownLoad(BaseProvider.DUBIMTRBINFL, null, "FLBIN", "SEQNO", seqNo);
            File.WriteAllBytes(filePath, result.FileByte);
            return result.FileName;
        }

        /// <summary>
        /// IMT Senario Additional File을 파일에서 읽어 DB에 Upload 하는 기능
        /// </summary>
        /// <param name="seqNo">SEQNO (SEQNO_***)</param>
        /// <param name="filePath">시나리오 Additional 파일전체 경로</param>
        /// <returns>SeqNo</returns>
        public string AddSenarioFileUpLoad(string seqNo, string filePath) {
            // Like SenarioFileUpLoad, this only writes the bytes for the given seqNo; no metadata
            // row is inserted.
            try {
                var data = File.ReadAllBytes(filePath);

                var fileUpLoadData = new FileUpLoadData();
                fileUpLoadData.TableName = BaseProvider.DUBIMTATTACHBINFL;
                fileUpLoadData.ColumnName = "FLBIN";
                fileUpLoadData.IndexColumnName = "SEQNO";
                fileUpLoadData.IndexColumnValue = seqNo;
                fileUpLoadData.BinaryData = data;
                this.FileUpLoad(fileUpLoadData);
            }
            catch (Exception ex) {
                throw ex;
            }
            return seqNo;
        }

        /// <summary>
        /// Add Senario File을 Download하는 함수이다.
        /// </summary>
        /// <param name="seqNo">SEQNO (seqno_****)</param>
        /// <param name="filePath">저장할 파일 경로</param>
        /// <returns></returns>
        public string AddSenarioFileDownLoad(string seqNo, string filePath) {
            // Writes the attachment bytes to filePath and returns FileDownLoad's FileName.
            var result = this.FileDownLoad(BaseProvider.DUBIMTATTACHBINFL, null, "FLBIN", "SEQNO", seqNo);
            File.WriteAllBytes(filePath, result.FileByte);
            return result.FileName;
        }

        /// <summary>
        /// 부가파일 다운로드
        /// </summary>
        /// <param name="seqNo"></param>
        /// <returns></returns>
        public byte[] AddSenarioDataDownLoad(string seqNo) {
            // Returns the attachment bytes without writing a file.
            var result = this.FileDownLoad(BaseProvider.DUBIMTATTACHBINFL, null, "FLBIN", "SEQNO", seqNo);
            return result.FileByte;
        }

        /// <summary>
        /// Gets the current date time.
        /// </summary>
        /// <returns></returns>
        public DateTime GetCurrentDateTime() {
            // Reads the database server's clock rather than the local one, formatted to 14 digits;
            // ParseExact with a null provider uses the current culture.
            var result = this.ExecDataSet("table", "select to_char(sysdate, 'yyyyMMddhh24miss') from dual", DbType.OleDb);
            return DateTime.ParseExact(result.Rows[0][0].ToString(), "yyyyMMddHHmmss", null);
        }

        /// <summary>
        /// Gets the BLC table.
        /// </summary>
        /// <returns></returns>
        public DataTable GetBLCTable(string acceptDate, string fileName) {
            // Picks the single newest BLC file with this FLNM whose applydt is strictly before
            // acceptDate (VAL > 0). The ORDER BY sits in the subquery, so rownum = 1 takes the
            // newest. Example: rows at 09:00 and 11:00 with acceptDate 10:00 give the 09:00 row.
            var query = string.Format("select SEQNO, applydt from ( select SEQNO, applydt, VAL from ( select SEQNO, applydt, " +
                "to_number((to_date('{0}' ,'YYYYMMddHH24mi')) - to_date(applydt ,'YYYYMMddHH24mi')) as VAL " +
                "from {1} where FLNM = '{2}') where VAL > 0 order by applydt desc) where rownum = 1", acceptDate, BaseProvider.DUBSYSBINFL, fileName);
            return this.ExecDataSet("table", query, DbType.OleDb);
        }

        /// <summary>
        /// Same newest-earlier-than-acceptDate lookup as GetBLCTable, on the flood-wave system file
        /// table.
        /// </summary>
        public DataTable GetFldSPECTable(string acceptDate, string fileName)
        {
            var query = string.Format("select SEQNO, applydt from ( select SEQNO, applydt, VAL from ( select SEQNO, applydt, " +
                "to_number((to_date('{0}' ,'YYYYMMddHH24mi')) - to_date(applydt ,'YYYYMMddHH24mi')) as VAL " +
                "from {1} where FLNM = '{2}') where VAL > 0 order by applydt desc) where rownum = 1", acceptDate, BaseProvider.DUBSYSFLDBINFL, fileName);
            return this.ExecDataSet("table", query, DbType.OleDb);
        }

        /// <summary>
        /// Calculates the diagram table.
        /// </summary>
        /// <param name="acceptDate">The accept date.</param>
        /// <param name="damCode">The dam code.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public DataTable GetDiagramTable(string acceptDate, string damCode, ModelType type) {
            // Same pattern keyed on REGDT for one dam and diagram type; TYPE is compared as a
            // quoted number string here.
            var query = string.Format("select SEQNO, REGDT from ( select SEQNO, REGDT, VAL from ( select SEQNO, REGDT, " +
                "to_number((to_date('{0}' ,'YYYYMMddHH24mi')) - to_date(REGDT ,'YYYYMMddHH24mi')) as VAL " +
                "from {1} where DAMCD = '{2}' and TYPE = '{3}') where VAL > 0 order by REGDT desc) where rownum = 1", acceptDate, BaseProvider.DUBDIABINFL, damCode, ((int)type).ToString());
            return this.ExecDataSet("table", query, DbType.OleDb);
        }

        /// <summary>
        /// Calculates the power table.
        /// </summary>
        /// <returns></returns>
        public DataTable GetPowerTable() {
            // Uses the current user ID held in the id field.
            return GetPowerTable(this.id);
        }

        /// <summary>
        /// Calculates the power table.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public DataTable GetPowerTable(string id) {
            // Returns null both when the user has no row and when POWLIST is null, so callers get
            // either null or a table with a usable first value.
            var query = string.Format("select POWLIST from {0} where USRID = '{1}'", BaseProvider.DUBUSRIF, id);
            var result = this.ExecDataSet("table", query, DbType.OleDb);
            if (result.Rows.Count == 0) {
                return null;
            }
            if (result.Rows[0][0] is DBNull) {
                return null;
            }
            return result;
        }

        /// <summary>
        /// Doubles single quotes in a value placed inside a SQL string literal.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string EscapeQuote(string value) {
            // Doubles every single quote so the value stays inside a SQL string literal, e.g. a'b
            // gives a''b. Null stays null, and StringBuilder.Append(null) then adds nothing.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// A missing user or a null POWER column gives SubNormal. Otherwise the stored text is
        /// parsed with Enum.Parse, which accepts a member name or a number and throws
        /// ArgumentException for unknown names.
        /// </summary>
        public Power GetPower(string id) {
            var query = string.Format("select POWER from {0} where USRID = '{1}'", BaseProvider.DUBUSRIF, id);
            var result = this.ExecDataSet("table", query, DbType.OleDb);
            if (result.Rows.Count == 0) {
                return Power.SubNormal;
            }
            if (result.Rows[0][0] is DBNull) {
                return Power.SubNormal;
            }
            return (Power)Enum.Parse(typeof(Power), result.Rows[0]["POWER"].ToString());
        }

        /// <summary>
        /// Determines whether this instance is administrator or master.
        /// </summary>
        /// <returns></returns>
        public bool IsAdministratorOrMaster() {
            // True only for Administrator or Master; the default Normal gives false.
            return this.power == Power.Administrator || this.power == Power.Master;
        }

        /// <summary>
        /// Determines whether this instance is power.
        /// </summary>
        /// <returns></returns>
        public bool IsPower() {
            // Every level except SubNormal counts, so the default Normal returns true.
            return this.power != Power.SubNormal;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is damManager.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is damManager; otherwise, <c>false</c>.
        /// </value>
        public bool IsDamManager {
            // True only at Normal, which is also the initial value, so a new provider reports
            // itself as a dam manager.
            get { return this.power == Power.Normal; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is connect.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is connect; otherwise, <c>false</c>.
        /// </value>
        public bool IsConnect {
            get {
                return this.isConnect;
            }
            // Only subclasses set this, usually after a connection attempt.
            protected set {
                this.isConnect = value;
            }
        }

        /// <summary>
        /// Gets or sets the connect string.
        /// </summary>
        /// <value>
        /// The connect string.
        /// </value>
        protected string ConnectString {
            // Read and written by subclasses; SetDataSourceIndex replaces it directly through the
            // field.
            get {
                return this.connectString;
            }
            set {
                this.connectString = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>
        /// The ID.
        /// </value>
        public string ID {
            get {
                return this.id;
            }
            // The public setter lets callers change the user recorded in USRID on later uploads.
            set {
                this.id = value;
            }
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        public string Password {
            get {
                return this.password;
            }
            // Only subclasses set the password, typically during Login.
            protected set {
                this.password = value;
            }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name {
            get {
                return this.name;
            }
            protected set {
                this.name = value;
            }
        }

        /// <summary>
        /// Gets the JBN.
        /// </summary>
        /// <value>
        /// The JBN.
        /// </value>
        public string JBNM {
            get {
                return this.jobName;
            }
            // Backed by jobName; only subclasses assign it.
            protected set {
                this.jobName = value;
            }

        }

        /// <summary>
        /// Gets the ORG.
        /// </summary>
        /// <value>
        /// The ORG.
        /// </value>
        public string ORG {
            get {
                return this.organization;
            }
            // Backed by organization; only subclasses assign it.
            protected set {
                this.organization = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is simul.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is simul; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsSimul {
            // Virtual, so a subclass may change what simulation mode means.
            get {
                return this.isSimul;
            }
            set {
                this.isSimul = value;
            }
        }

        /// <summary>
        /// Gets the info.
        /// </summary>
        /// <value>The info.</value>
        public abstract string Info { get; }

        /// <summary>
        /// Gets or sets the power.
        /// </summary>
        /// <value>The power.</value>
        public Power Power {
            // Setting this changes the results of IsAdministratorOrMaster, IsPower and
            // IsDamManager at once.
            get { return this.power; }
            set { this.power = value; }
        }

        /// <summary>
        /// Gets or sets the name of the service.
        /// </summary>
        /// <value>
        /// The name of the service.
        /// </value>
        protected string ServiceName {
            // Set together with connectString by SetDataSourceIndex.
            get { return this.serviceName; }
            set { this.serviceName = value; }
        }

        /// <summary>
        /// Gets the power list.
        /// </summary>
        /// <value>
        /// The power list.
        /// </value>
        public List<string> PowerList {
            // Creates the list on first access so callers can Add to it. Until then IsContainPower
            // sees null and answers false.
            get {
                if (this.powerList == null) {
                    this.powerList = new List<string>();
                }
                return this.powerList;
            }
        }

        /// <summary>
        /// Gets or sets the data source list.
        /// </summary>
        /// <value>
        /// The data source list.
        /// </value>
        public DataSourceList DataSourceList {
            get {
                return this.dataSourceList;
            }
            // Only subclasses fill the list; SetDataSourceIndex reads it.
            protected set {
                this.dataSourceList = value;
            }
        }

        /// <summary>
        /// Sets the index of the data source.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public virtual bool SetDataSourceIndex(int index) {
            // Indexes at or above Count return false and change nothing. A negative index passes
            // this check and reaches the list indexer.
            if (this.DataSourceList.Count - 1 < index) {
                return false;
            }

            this.serviceName = this.DataSourceList[index].ServiceName;
            // Builds a "Data Source=…;User id=…;Password=…" string from the selected entry,
            // replacing the previous connection string and service name together.
            this.connectString = string.Format("Data Source={0};User id={1};Password={2}", this.serviceName, this.DataSourceList[index].ServiceID, this.DataSourceList[index].ServicePWD);
            return true;
        }

        /// <summary>
        /// Called when [progress].
        /// </summary>
        /// <param name="e">The <see cref="ProgressEventArgs"/> instance containing the event data.</param>
        protected virtual void OnProgress(ProgressEventArgs e) {
            // Runs synchronously on the calling thread, and does nothing when no handler is
            // attached.
            if (this.Progress != null) {
                this.Progress(this, e);
            }
        }
    }
}
