/*
 * Holds one river's model input: a title block, a keyed collection of condition values,
 * per-section arrays, stream and section sets and an NCM set, and writes them back as text.
 * InitRead fills it by parsing the .FWI spec. That parse also pulls boundary data and primary
 * points from the .FWT file and real section geometry from the .FWV file, and the workspace OPT
 * file then overrides the timing. TimeUnit, TotalHour and Start share state: TotalHour converts
 * hours to steps with TimeUnit, and several paths recompute End. Result files load lazily into a
 * cache that stays until cleared.
 */
using System;
using System.Text;
using DRARODOR.Configuration;
using FLDWAV.IO;
using DRARODOR;
using System.Diagnostics;

namespace FLDWAV.Data
{
    /// <summary>
    /// 수계의 데이터를 관리하는 인터페이스를 제공합니다.
    /// </summary>
    [Serializable]
    public class River : DRARODOR.Data.IDataObject, IParseable, ICloneable
    {
        /// <summary>
        /// Folder holding the per-river .FWI, .FWT and .FWV spec files, each named by fileCode plus
        /// its extension.
        /// </summary>
        public const string SPEC_FOLDER_PATH = @"C:\COSFIM\GUI\수리모형";
        protected const int DEFAULT_TOTAL_HOUR = 240;
        /// <summary>
        /// DEFAULT_TIMEUNIT and DEFAULT_TOTAL_HOUR are the fallbacks when the OPT file is missing.
        /// DEFAULT_TIMEUNIT is also the minutes-per-hour base of every hour-to-step conversion: 60
        /// / 30 gives 2 steps per hour.
        /// </summary>
        protected const int DEFAULT_TIMEUNIT = 60;
        /// <summary>
        /// Items per output line, checked by IsNewLineInsert and IsLastNewLineInsert.
        /// </summary>
        protected const int NEWLINE_LENGTH = 10;

        internal const int PAD_VALUE = 11;

        /// <summary>
        /// Main-stream River, looked up on first use by GetParentSectionCount and then cached.
        /// </summary>
        private River parent;

        private readonly int code;
        /// <summary>
        /// fileCode names the spec and result files; parentFileCode names the OPT file and, with
        /// "FW" appended, finds the parent river.
        /// </summary>
        private readonly string fileCode;
        private readonly string parentFileCode;
        private bool isSPECFileDownLoad = false;

        private readonly RiverSet riverSet;

        private readonly DefaultData defaultData;
        /// <summary>
        /// Keyed model values such as TEH, NU, NBT and NQCM; TotalHour, JNK and TimeUnit read and
        /// write through this collection instead of through fields.
        /// </summary>
        private readonly ConditionCollection conditionCollection = new ConditionCollection();
        
        private readonly BaseXT xt;
        private readonly BaseXT dxm;
        private readonly KRCHT krcht;
        private readonly StreamSet streamSet;
        private readonly ModelSectionSet sectionSet;
        private readonly RealSectionSet realSectionSet;
        private readonly NCMSet ncmSet;
        private readonly BaseXT fkek;

        private readonly PrimaryPointSortedList primaryPointList = new PrimaryPointSortedList();
        /// <summary>
        /// Each result slot is filled once by the ReadResult methods and kept until
        /// ResultCacheClear.
        /// </summary>
        private readonly ResultCache resultCache = new ResultCache();

        #region .ctor

        /// <summary>
        /// Builds a new River from the source's name, codes and sizes only. Every sub-object is
        /// newly constructed by the main constructor, so no parsed values come across. The stream
        /// count is taken from the source's downstream entry.
        /// </summary>
        protected River(River clone)
            : this(clone.Name, clone.code, clone.riverSet, clone.parentFileCode,
            clone.fileCode, clone.sectionSet.Count, clone.krcht.Count,
            clone.streamSet.DownStream.Count)
        { ;}

        /// <summary>
        /// Sizes the per-section members from sectionCount: XT and both section sets take it
        /// directly, while DXM, KRCHT and FKEK take one fewer, so 12 sections give 11 entries.
        /// </summary>
        internal River(string name, int code, RiverSet riverSet, string parentFileCode, string fileCode,
            int sectionCount, int krchtCount, int streamCount)
        {
            this.defaultData = new DefaultData(name);
            this.code = code;
            this.parentFileCode = parentFileCode;
            this.fileCode = fileCode;
            this.riverSet = riverSet;
            this.xt = new XT(sectionCount);
            this.dxm = new DXM(sectionCount - 1);
            this.krcht = new KRCHT(sectionCount - 1, krchtCount);
            this.streamSet = new StreamSet(streamCount, 1);
            // When the stream set raises GetRivered, the handler puts this instance in e.River so
            // the set can reach its owning River.
            this.streamSet.GetRivered += new EventHandler<RiverArgs>(streamSet_GetRivered);
            this.sectionSet = new ModelSectionSet(sectionCount, 0, 0);
            this.realSectionSet = new RealSectionSet(sectionCount, 0);
            this.fkek = new FKEK(sectionCount - 1);
            this.ncmSet = new NCMSet(5, 6);
        }

        #endregion

        /// <summary>
        /// Reads Start, Current, TotalHour and TimeUnit from the OPT file in the workspace; when
        /// the file is missing it falls back to a 60-minute unit over 240 hours.
        /// </summary>
        public void ReadOptFile()
        {
            // The file is named by parentFileCode rather than fileCode.
            string path = string.Format(@"{0}{1}MF.OPT",
                    DRARODOR.IO.CosfimPathReference.WorkSpace, this.parentFileCode);
            if (!System.IO.File.Exists(path))
            {
                System.Diagnostics.Trace.WriteLine(path + "파일이 존재하지 않습니다.");
                // TimeUnit is set before TotalHour because the TotalHour setter converts hours to
                // steps with the current unit: 240 hours at 60 minutes gives 240 steps.
                this.TimeUnit = DEFAULT_TIMEUNIT;
                this.TotalHour = DEFAULT_TOTAL_HOUR;
                DateTime start = this.Start;
                this.End = start.AddHours(this.TotalHour);
                return;
            }
            System.Diagnostics.Trace.Write("ReadOptFile() : " + path);
            string[] lines = DRARODOR.IO.StreamReader.Open(path).ReadLines();
            // The first line's second token is the year. The third packs MMDDHH digits: characters
            // 0-1 are the month, 2-3 the day, and the rest the hour added to midnight.
            string[] strings = lines[0].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            this.Start = new DateTime(int.Parse(strings[1]), int.Parse(strings[2].Substring(0, 2)),
                int.Parse(strings[2].Substring(2, 2)));
            this.Start = this.Start.AddHours(int.Parse(strings[2].Substring(4)));

            int index = 1;
            string line = lines[index];
            // Scans for a line that begins with the start year. An empty line or the end of the
            // file ends the scan and leaves Current, TotalHour and TimeUnit unchanged.
            while (!string.IsNullOrEmpty(line))
            {
                if (line.StartsWith(this.Start.Year.ToString()))
                {
                    ++index;
                    // The line after the year marker holds year, month, day, hour and minute.
                    // TryParse leaves 0 for a token it cannot parse, and the DateTime constructor
                    // throws on a zero year, month or day.
                    strings = lines[index].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    int year, month, day, hour, minute;
                    int.TryParse(strings[0], out year);
                    int.TryParse(strings[1], out month);
                    int.TryParse(strings[2], out day);
                    int.TryParse(strings[3], out hour);
                    int.TryParse(strings[4], out minute);
                    this.Current = new DateTime(year, month, day);
                    this.Current = this.Current.AddHours(hour);
                    this.Current = this.Current.AddMinutes(minute);
                    // Skips one line; the line after it holds total hours, then time unit.
                    index += 2;
                    strings = lines[index].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    // This assignment still uses the old TimeUnit. TotalHour is set again once
                    // TimeUnit has changed, so NU and the stream count follow the new unit: 48
                    // hours at 30 minutes ends as 96 steps.
                    this.TotalHour = Convert.ToInt32(strings[0]);
                    int newTimeUnit = Convert.ToInt32(strings[1]);
                    // Only 30 and 60 minute units are accepted. Any other value throws
                    // ArgumentException, after TotalHour has already been updated.
                    switch (newTimeUnit)
                    {
                        case 30:
                        case 60:
                            this.TimeUnit = newTimeUnit;
                            this.TotalHour = Convert.ToInt32(strings[0]);
                            this.End = this.Start.AddHours(this.TotalHour);
                            return;
                        default:
                            throw new ArgumentException("분석 단위가 30 혹은 60 이어야만 모형 수행이 가능 합니다.");

                    }
                }
                else
                {
                    ++index;
                    if (lines.Length == index) break;
                    line = lines[index];
                }
            }
        }

        #region ToString()

        /// <summary>
        /// Serializes the model spec: title, condition header, then each block in turn, ending with
        /// two fixed trailer lines.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // 먼저 제목줄을 출력
            sb.Append(this.defaultData.ToString());
            // Reassigning TotalHour reruns its setter, so NU, the stream count and End match the
            // current TimeUnit and PreTime before output.
            this.TotalHour = this.TotalHour;
            // These counts are copied from the live sub-objects so the header agrees with the
            // blocks written after it.
            this.conditionCollection["NRCM"].Value = this.ncmSet.Count;
            this.conditionCollection["NQCM"].Value = this.NCMType;
            // NGSSetting must run before NgsCount is read, because it resets that count from the
            // primary point list.
            this.NGSSetting(); 
            this.conditionCollection["NGAGE"].Value = this.streamSet.NgsCount;
            this.conditionCollection["NCS"].Value = this.sectionSet.ArrayCount;
            // TEH is written with the pre-run steps converted to hours and added: PreTime 12 at a
            // 30-minute unit adds 12 / (60 / 30) = 6. The stored TEH is restored right after, and
            // Parse subtracts the same amount on reading.
            int temp = Convert.ToInt32(this.conditionCollection["TEH"].Value);
            this.conditionCollection["TEH"].Value = temp + (this.PreTime / (River.DEFAULT_TIMEUNIT / this.TimeUnit));
            sb.Append(this.conditionCollection.ToString());
            this.conditionCollection["TEH"].Value = temp;
            // Blocks go out in the same order in which Parse hands the lines to each part; the
            // real section set is not included and is saved only through SaveFWV.
            sb.Append(this.xt.ToString());
            sb.Append(this.dxm.ToString());
            sb.Append(this.krcht.ToString());
            sb.Append(this.streamSet.ToString());
            sb.Append(this.sectionSet.ToString());
            sb.Append(this.fkek.ToString());
            sb.Append(this.ncmSet.ToString());
            sb.AppendLine("END OF DATA");
            sb.AppendLine("INPUT FILE FOR FLDWAV");
            return sb.ToString();
        }

        #endregion

        #region .Parse()

        /// <summary>
        /// The title and conditions parse first. The condition values size every later collection,
        /// and the title data supplies the PreTime and TimeUnit needed to correct TEH.
        /// </summary>
        public void Parse(string[] readLines)
        {
            this.defaultData.Parse(readLines);
            this.conditionCollection.Parse(readLines);
            // This reverses the adjustment made in ToString, so TotalHour holds only the forecast
            // span; when PreTime is 0, TEH is kept as read.
            if (this.PreTime > 0)
            {
                int teh = Convert.ToInt32(this.conditionCollection["TEH"].Value);
                this.conditionCollection["TEH"].Value = teh - (this.PreTime / (River.DEFAULT_TIMEUNIT / this.TimeUnit));
            }
            // Setting TotalHour also recomputes NU, the stream count and End from the corrected
            // TEH.
            this.TotalHour = Convert.ToInt32(this.conditionCollection["TEH"].Value);

            // The per-section collections are resized from NBT before their Parse calls, so each
            // is sized by the header before it reads.
            int sectionCount= Convert.ToInt32(this.conditionCollection["NBT"].Value);
            this.xt.Count = sectionCount;
            this.dxm.Count = sectionCount - 1;
            this.krcht.SectionCount = sectionCount - 1;
            this.streamSet.NgsCount = Convert.ToInt32(this.conditionCollection["NGAGE"].Value);
            // Steps in the forecast span: 240 hours at a 30-minute unit gives 240 * 2 = 480.
            this.streamSet.Count = this.TotalHour * (DEFAULT_TIMEUNIT / this.TimeUnit);
            this.sectionSet.Count = sectionCount;
            this.realSectionSet.Count = sectionCount;
            this.sectionSet.ArrayCount = Convert.ToInt32(this.conditionCollection["NCS"].Value);
            this.fkek.Count = sectionCount - 1;
            // NQCM's sign picks the type through the NCMType setter and its magnitude becomes the
            // count, so -3 gives Flux with count 3.
            this.NCMType = Convert.ToInt32(this.conditionCollection["NQCM"].Value);
            this.ncmSet.NCMCount = Math.Abs(Convert.ToInt32(this.conditionCollection["NQCM"].Value));
            this.ncmSet.Count = Convert.ToInt32(this.conditionCollection["NRCM"].Value);

            xt.Parse(readLines);
            dxm.Parse(readLines);
            krcht.Parse(readLines);
            // Boundary defaults come from the .FWT file before streamSet parses its own lines. The
            // same .FWT file supplies the primary points, and the .FWV file fills the real section
            // set.
            string path = System.IO.Path.Combine(River.SPEC_FOLDER_PATH, string.Format("{0}.FWT", this.fileCode));
            this.BoundaryConditionRead(path);
            streamSet.Parse(readLines);
            sectionSet.Parse(readLines);
            path = System.IO.Path.Combine(River.SPEC_FOLDER_PATH, string.Format("{0}.FWV", this.fileCode));
            this.ReadFWV(path);
            path = System.IO.Path.Combine(River.SPEC_FOLDER_PATH, string.Format("{0}.FWT", this.fileCode));
            this.PrimaryPointRead(path);
            fkek.Parse(readLines);
            ncmSet.Parse(readLines);
        }

        #endregion

        /// <summary>
        /// Parse runs before ReadOptFile, so OPT timing overrides what the spec held. A missing
        /// .FWI throws FileNotFoundException with the river's name.
        /// </summary>
        public void InitRead()
        {
            string path = System.IO.Path.Combine(River.SPEC_FOLDER_PATH, string.Format("{0}.FWI", this.fileCode));
            if (!System.IO.File.Exists(path))
            {
                throw new System.IO.FileNotFoundException(this.Name + " 수계의 기본 입력파일이 존재하지 않습니다.", path);
            }
            this.Parse(DRARODOR.IO.StreamReader.Open(path).ReadLines());
            this.ReadOptFile();
        }

        public void ReadFWR(string filePath)
        {
            // Reloads only the NCM set, from a separate file.
            this.ncmSet.Parse(DRARODOR.IO.StreamReader.Open(filePath).ReadLines());
        }

        public void SaveFWR(string filePath)
        {
            DRARODOR.IO.StreamWriter.Open(filePath).Write(this.ncmSet.ToString());
        }

        #region 경계 조건 파일 (.FWT)

        /// <summary>
        /// Reloads both the stream boundary data and the primary point list from one .FWT file.
        /// </summary>
        public void ReadFWT(string filePath)
        {
            this.BoundaryConditionRead(filePath);
            this.PrimaryPointRead(filePath);
        }

        /// <summary>
        /// Writes the .FWT layout: the upstream block with its formula collection, each tributary
        /// with section number, name, initial level and flow plus its formulas, the downstream
        /// block, and then the primary point list.
        /// </summary>
        public void SaveFWT(string filePath)
        {
            int s = 0;
            foreach (PrimitiveStream e in this.streamSet.Streams)
            {
                s += e.FormularCollection.Count * 52; //지천이라는 단어를 입력하기위해 지천 하나 당 52크기만큼 초기 capacity를 늘림
            }
            // The capacity is only an estimate: 1024 for fixed text, plus allowances per formula,
            // per tributary and per primary point. The builder grows if it is exceeded.
            StringBuilder sb = new StringBuilder(1024 + s + 52 * this.streamSet.Streams.Length + 72 * this.primaryPointList.Count);
            string line = "--------------------------------------------------------------------------------------";
            sb.AppendLine("#상류단");
            sb.AppendLine(line);
            sb.AppendLine("이  름          초기수위          초기유량          최소유량");
            sb.AppendLine(line);
            sb.AppendLine(string.Format("{0}          {1}          {2}          {3}", this.streamSet.UpStream.Name, 
                this.streamSet.UpStream.WaterLevel.ToString(), this.streamSet.UpStream.Flux.ToString(), 
                (this.streamSet.UpStream as IUpStream).MinValue.ToString()));
            sb.AppendLine(this.streamSet.UpStream.FormularCollection.ToString());
            sb.AppendLine(line);
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine(string.Format("#지천 : {0}", this.streamSet.Streams.Length.ToString()));
            sb.AppendLine(line);
            sb.AppendLine("지천유입단면번호      이  름      초기수위      초기유량");
            sb.AppendLine(line);
            foreach (PrimitiveStream item in this.streamSet.Streams)
            {
                // Alignment specifiers set the columns: {0,-22} left-aligns the section number in
                // 22 characters.
                sb.AppendLine(string.Format("{0,-22}{1,-10}{2,-10}{3,-10}",
                    item.Number.ToString(), item.Name, item.WaterLevel.ToString(), item.Flux.ToString()));
                sb.AppendLine(item.FormularCollection.ToString());
            }
            
            sb.AppendLine(line);
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine(line);
            sb.AppendLine("하류단 경계조건 : 0 = 예측, 1 = 예측 + 실측, 2 = 수리모형 분석결과, 3 = 수문모형 결과");
            sb.AppendLine("#하류단");
            sb.AppendLine(line);
            sb.AppendLine("이  름      초기수위      초기유량      하류단 경계조건    WaterLeveloffset(영점표고오차)");
            sb.AppendLine(line);
            // DownStreamType is written as its integer value, matching the legend line above it.
            sb.AppendLine(string.Format("{0,-10}{1,-12}{2,-18}{3,-10}{4,-18}",
                this.streamSet.DownStream.Name, this.streamSet.DownStream.WaterLevel.ToString(),
                this.streamSet.DownStream.Flux.ToString(), ((int)this.streamSet.DownStream.DownStreamType).ToString(),
                this.streamSet.DownStream.WaterLeveloffset.ToString()));
            sb.AppendLine(line);
            sb.AppendLine();
            sb.AppendLine();
            sb.Append(this.primaryPointList.ToString());

            DRARODOR.IO.StreamWriter.Open(filePath).Write(sb.ToString());
        }
        #endregion

        #region 실제 단면 지형자료 파일 (.FWV)

        public void ReadFWV(string filePath)
        {
            // Fills only the real section set; Parse also calls this with the spec folder's .FWV
            // path.
            this.realSectionSet.Parse(DRARODOR.IO.StreamReader.Open(filePath).ReadLines());
        }

        public void SaveFWV(string filePath)
        {
            DRARODOR.IO.StreamWriter.Open(filePath).Write(this.realSectionSet.ToString());
        }
        #endregion

        /// <summary>
        /// 출력 파일 자료(.out.)들을 읽습니다.
        /// </summary>
        /// <exception cref="System.IO.FileNotFoundException">
        /// 결과 파일이 없을시 발생합니다.</exception>
        public void ReadResult()
        {
            // Water level is read first, and a missing level file throws before the other files
            // are tried. A file is loaded only while its cache slot is null, so repeated calls
            // reuse data until ResultCacheClear.
            this.ReadResult_WaterLevel();

            if (this.resultCache.OQTData == null)
            {
                // PreTime is passed to the readers of the three per-river result files but not to
                // the FLD reader.
                OutReader reader = new OutReader(this.SubReadResult("OQT", "유량 결과 파일이 존재하지 않습니다."), this.PreTime);
                this.resultCache.OQTData = reader.Data;
            }

            if (this.resultCache.OVTData == null)
            {
                OutReader reader = new OutReader(this.SubReadResult("OVT", " 유속 결과 파일이 존재하지 않습니다."), this.PreTime);
                this.resultCache.OVTData = reader.Data;
            }

            // The FLD file is optional; when it is missing, FLDData is left as it was and no error
            // is raised.
            this.ReadResult_FLD();
        }

        #region Result_WaterLevel
        /// <summary>
        /// 출력 파일 자료(.out.)중 WaterLevel 정보만을 읽습니다.
        /// </summary>
        /// <exception cref="System.IO.FileNotFoundException">
        /// 수위 결과 파일이 없을시 발생합니다.</exception>
        public void ReadResult_WaterLevel()
        {
            if (this.resultCache.OWLData == null)
            {
                OutReader reader = new OutReader(this.SubReadResult("OWL", "수위 결과 파일이 존재하지 않습니다."),
                    this.PreTime);
                this.resultCache.OWLData = reader.Data;
            }
        }

        /// <summary>
        /// Builds the workspace path fileCode.ext, throws FileNotFoundException with the given
        /// message if it is absent, and otherwise returns the path for OutReader.
        /// </summary>
        private string SubReadResult(string fileExt, string exception)
        {
            string path = string.Format(@"{0}{1}.{2}", DRARODOR.IO.CosfimPathReference.WorkSpace, this.fileCode, fileExt);
            if (!System.IO.File.Exists(path))
            {
                throw new System.IO.FileNotFoundException(exception, path);
            }
            return path;
        }


        #endregion

        public void ReadResult_FLD()
        {
            // The name uses only the first two characters of fileCode plus MF.FLD, so rivers whose
            // codes share that prefix read the same file.
            string path = string.Format(@"{0}{1}MF.FLD", DRARODOR.IO.CosfimPathReference.WorkSpace, this.fileCode.Substring(0, 2));
            if (!System.IO.File.Exists(path)) return;

            // Existence is checked before the cache, so once the file is gone an earlier cached
            // FLDData is still kept.
            if (this.resultCache.FLDData == null)
            {
                OutReader reader = new OutReader(path);
                this.resultCache.FLDData = reader.Data;
            }
        }

        public void ResultCacheClear()
        {
            this.resultCache.Clear();
        }

        public void RefreshStreamData()
        {
            // The set-level cache is cleared and the OPT timing reread before the stream set
            // refreshes, so the refresh sees the new Start and TotalHour.
            this.riverSet.ClearCosfimCache();
            this.ReadOptFile();
            this.streamSet.RefreshData();
        }

        /// <summary>
        /// Returns the section count of the main-stream river; throws NullReferenceException when
        /// no river matches parentFileCode + "FW".
        /// </summary>
        protected internal int GetParentSectionCount()
        {
            if (this.parent == null)
            {
                // Only a successful lookup is cached; a failed one is retried on the next call.
                this.parent = this.riverSet.GetRiverFromFileCode(this.parentFileCode + "FW");
                if (this.parent == null)
                    throw new NullReferenceException("본류가 없습니다.");
            }
            return this.parent.SectionSet.Count;
        }

        internal River Clone()
        {
            return new River(this);
        }

        /// <summary>
        /// True after every tenth item counted from zero: indices 9, 19 and 29 return true.
        /// </summary>
        internal static bool IsNewLineInsert(int index)
        {
            return ((index + 1) % River.NEWLINE_LENGTH) == 0;
        }

        internal static bool IsLastNewLineInsert(int length)
        {
            // True when the last line is partial: a length of 23 leaves 3 items and needs a
            // closing break, while 20 ends on a break already written.
            return (length % River.NEWLINE_LENGTH) != 0;
        }

        /// <summary>
        /// Rebuilds the NGS entries from the primary point list: the count comes first, then each
        /// point's section number and name.
        /// </summary>
        private void NGSSetting()
        {
            this.streamSet.NgsCount = this.primaryPointList.Count;
            for (int i = 0; i < this.primaryPointList.Count; i++)
            {
                PrimaryPoint pp = this.primaryPointList.Values[i];
                // Two spaces, the section number left-aligned in 8 characters, then the name.
                this.streamSet.Ngses[i].Value = string.Format("  {0,-8}{1}", pp.SectionNumber.ToString(), pp.Name);
            }
        }

        private void BoundaryConditionRead(string filePath)
        {
            this.streamSet.DefaultParse(DRARODOR.IO.StreamReader.Open(filePath).ReadLines());
        }

        private void PrimaryPointRead(string filePath)
        {
            this.primaryPointList.Parse(DRARODOR.IO.StreamReader.Open(filePath).ReadLines());
        }

        #region Event

        void streamSet_GetRivered(object sender, RiverArgs e)
        {
            e.River = this;
        }

        #endregion

        #region Property

        /// <summary>
        /// 수계 명을 가져옵니다.
        /// </summary>
        public string Name { get { return this.defaultData.Name; } }

        public int Code { get { return this.code; } }

        public string ParentFileCode { get { return this.parentFileCode; } }

        /// <summary>
        /// 예측 종료 시간을 가져옵니다.
        /// </summary>
        public DateTime End { get { return this.defaultData.End; } private set { this.defaultData.End = value; } }
        
        /// <summary>
        /// 현재 예측 시간을 가져옵니다.
        /// </summary>
        public DateTime Current { get { return this.defaultData.Current; } private set { this.defaultData.Current = value; } }
        
        /// <summary>
        /// 예측 시작 시간을 가져오최 설정합니다.
        /// </summary>
        /// <remarks>
        /// 이 메소드는 <see cref="Current"/>변경 후 호출 되어야 합니다.
        /// <see cref="End"/>는 <see cref="Start"/>+<see cref="TotalHour"/>로 계산됩니다.
        /// </remarks>
        public DateTime Start 
        {
            get
            {
                return this.defaultData.Start;
            }
            set
            {
                this.defaultData.Start = value;
                this.End = this.Start.AddHours(this.TotalHour);
            }
        }

        /// <summary>
        /// NCM의 값을 가져오거나 설정합니다.
        /// 가져올떈 절대값이 반환 되며 설정시 양수는 수위 음수는 유량이 입력됩니다.
        /// 0으로 설정하고자 할 때는 <see cref="NCMSet.Type"/>을 None으로 설정하시오.
        /// </summary>
        /// <seealso cref="NCMSet"/>
        public int NCMType
        {
            get
            {
                // WaterLevel returns the positive count, Flux the negative count, and any other
                // type 0.
                switch (this.ncmSet.Type)
                {
                    case FLDWAV.Data.NCMType.WaterLevel:
                        return Math.Abs(this.ncmSet.NCMCount);
                    case FLDWAV.Data.NCMType.Flux:
                        return -Math.Abs(this.ncmSet.NCMCount);
                    default:
                        return 0;
                }
            }
            set
            {
                // The setter only picks the type from the sign; the count is set separately
                // through NCMSet.NCMCount, as Parse does.
                if (value > 0)
                {
                    this.ncmSet.Type = FLDWAV.Data.NCMType.WaterLevel;
                    return;
                }
                if (value < 0)
                {
                    this.ncmSet.Type = FLDWAV.Data.NCMType.Flux;
                    return;
                }
                this.ncmSet.Type = FLDWAV.Data.NCMType.None;
            }
        }

        public int JNK
        {
            get { return Convert.ToInt32(this.conditionCollection["JNK"].Value); }
            set { this.conditionCollection["JNK"].Value = value; }
        }

        /// <summary>
        /// 설정된 총 시간의 값을 가져오거나 설정합니다.
        /// 분석단위 변경시 실 수행시간을 재산출 합니다.
        /// </summary>
        /// <remarks>
        /// 실수행시간은 <paramref name="value"/> * (DEFAULT_TIMEUNIT / TimeUnit) + <see cref="PreTime"/>로 계산됩니다.
        /// </remarks>
        public int TotalHour
        {
            get { return Convert.ToInt32(this.conditionCollection["TEH"].Value); }
            set
            {
                // 60 / TimeUnit is integer division done before the multiply: 48 hours at 30
                // minutes gives 48 * 2 = 96 steps, and NU becomes 96 + PreTime.
                double val = value * (DEFAULT_TIMEUNIT / this.TimeUnit);
                this.conditionCollection["NU"].Value = val + this.PreTime;
                this.streamSet.Count = (int)val;
                this.conditionCollection["TEH"].Value = value;
                this.End = this.Start.AddHours(this.TotalHour);
            }
        }

        /// <summary>
        /// 분석 단위를 가져오거나 설정합니다.
        /// </summary>
        /// <remarks>
        /// 각 단기유출 관련 변수 및 지표강우 관련 시간간격 변수를 변경시켜 줍니다.
        /// <see cref="TotalHour"/>를 변경하기 전에 설정하십시요.
        /// </remarks>
        public int TimeUnit
        {
            get { return this.defaultData.TimeUnit; }
            set
            {
                this.defaultData.TimeUnit = value;
                // Writes the step length in hours to three condition keys: 10 minutes is stored as
                // 0.167, and other units outside the presets use value / 60, so 15 gives 0.25. NU
                // and the stream count are not recomputed here; they follow the new unit only once
                // TotalHour is set again.
                switch (value)
                {
                    case 10:
                        this.conditionCollection["DTHYD"].Value = 0.167;
                        this.conditionCollection["DTHII"].Value = 0.167;
                        this.conditionCollection["DTHPLT"].Value = 0.167;
                        break;
                    case 30:
                        this.conditionCollection["DTHYD"].Value = 0.5;
                        this.conditionCollection["DTHII"].Value = 0.5;
                        this.conditionCollection["DTHPLT"].Value = 0.5;
                        break;
                    case 60:
                        this.conditionCollection["DTHYD"].Value = 1;
                        this.conditionCollection["DTHII"].Value = 1;
                        this.conditionCollection["DTHPLT"].Value = 1;
                        break;
                    default:
                        this.conditionCollection["DTHYD"].Value = value / (double)River.DEFAULT_TIMEUNIT;
                        this.conditionCollection["DTHII"].Value = value / (double)River.DEFAULT_TIMEUNIT;
                        this.conditionCollection["DTHPLT"].Value = value / (double)River.DEFAULT_TIMEUNIT;
                        break;
                }
            }
        }

        public string Description 
        {
            get { return this.defaultData.Description; } 
            set { this.defaultData.Description = value; } 
        }

        /// <summary>
        /// Steps in the forecast span: NU minus the pre-run steps, so NU 108 with PreTime 12 gives
        /// 96.
        /// </summary>
        public int ReadDataCount { get { return Convert.ToInt32(this.conditionCollection["NU"].Value) - this.PreTime; } }

        /// <summary>
        /// Pre-run length in steps, the sum of the three stage lengths held in the title data.
        /// </summary>
        public int PreTime { get { return this.defaultData.FirstTime + this.defaultData.SecondTime + this.defaultData.ThirdTime; } }
        
        public int FirstTime { get { return this.defaultData.FirstTime; } set { this.defaultData.FirstTime = value; } }
        
        public int SecondTime { get { return this.defaultData.SecondTime; } set { this.defaultData.SecondTime = value; } }
        
        public int ThirdTime { get { return this.defaultData.ThirdTime; } set { this.defaultData.ThirdTime = value; } }

        public string FileCode { get { return this.fileCode; } }

        public BaseXT XT { get { return this.xt; } }

        public BaseXT DXM { get { return this.dxm; } }

        public IKRCHT KRCHT { get { return this.krcht; } }
        
        public IStreamSet StreamSet { get { return this.streamSet; } }

        public ISectionSet<IModelSection> SectionSet { get { return this.sectionSet; } }

        public ISectionSet<IRealSection> RealSectionSet { get { return this.realSectionSet; } }

        public BaseXT FKEK { get { return this.fkek; } }

        public INCMSet NCMSet { get { return this.ncmSet; } }

        /// <summary>
        /// Flag is only stored here; nothing in this class reads it.
        /// </summary>
        public bool IsSPECFileDownLoad { get { return isSPECFileDownLoad; } set { isSPECFileDownLoad = value; } }
        
        /// <remarks>
        /// 읽기만 가능합니다.
        /// </remarks>
        public PrimaryPointSortedList PrimaryPointList { get { return this.primaryPointList; } }

        public DRARODOR.COSFIM.Data OWLData { get { return this.resultCache.OWLData; } }

        public DRARODOR.COSFIM.Data OQTData { get { return this.resultCache.OQTData; } }

        public DRARODOR.COSFIM.Data OVTData { get { return this.resultCache.OVTData; } }

        public DRARODOR.COSFIM.Data FLDData { get { return this.resultCache.FLDData; } }

        #endregion

        #region ICloneable 멤버

        /// <summary>
        /// Delegates to the internal Clone, so the result is a newly sized River without parsed
        /// data.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
