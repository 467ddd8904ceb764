/*
 * Checks the COSFIM data layer against small inline files. Each test writes text into a fresh
 * temporary folder, builds a reader, parser or provider on it, and asserts the parsed values. For
 * the option files the text is parsed and then written back with ToString, and the output must
 * equal the input once line endings are made the same. Tests that change the process current
 * directory restore it in a finally block. Window tests run on their own STA thread and are driven
 * by a timer that starts once the form is shown. The download test serves exactly two responses
 * from a local HttpListener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using COSFIM.Data;
using COSFIM.IO;
using COSFIM.IO.SPEC;
using COSFIM.Provider;
using DRARODOR.Controls.Default;
using DRARODOR.Data;
using Microsoft.International.Windows.Forms;
using Xunit;

namespace COSFIM.Tests
{
    /// <summary>
    /// 현재 폴더를 바꾸는 시험이 있으므로 다른 시험과 동시에 돌리지 않습니다.
    /// </summary>
    [CollectionDefinition("Backend", DisableParallelization = true)]
    public class BackendCollection
    {
    }

    /// <summary>
    /// COSFIM 의 자료층 (COSFIMIO, COSFIMData, COSFIMProvider) 과 로그인 창을 시험합니다.
    /// 파일은 모두 작은 인라인 문자열로 만들어 임시 폴더에 씁니다.
    /// </summary>
    [Collection("Backend")]
    public class BackendTests
    {
        #region 도우미
        /// <summary>
        /// 모형 파일과 같이 Encoding.Default 로 씁니다.
        /// </summary>
        private static string Write(string folder, string name, string text)
        {
            // Returns the full path so a call can be passed straight into a reader constructor;
            // readers must decode with the same Encoding.Default or Korean names would not match.
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text, Encoding.Default);
            return path;
        }

        private static void SetField(object target, string name, object value)
        {
            // Only non-public instance fields declared on the object's own runtime type are found.
            // A wrong name makes GetField return null, so SetValue throws and the test fails
            // loudly instead of leaving the field at its default.
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        /// <summary>
        /// C:\COSFIM 의 SPEC 파일 없이 수계 (River) 하나를 만듭니다. RiverSet 과 River 의 생성자는
        /// 고정 경로를 읽으므로 필드만 채웁니다.
        /// </summary>
        private static River NewRiver(NDamData ndata)
        {
            // GetUninitializedObject runs no constructor, so every field is null or zero until set
            // here. Any member a test reaches that reads a field not set below sees that default.
            RiverSet riverSet = (RiverSet)FormatterServices.GetUninitializedObject(typeof(RiverSet));
            SetField(riverSet, "ndata", ndata);

            River river = (River)FormatterServices.GetUninitializedObject(typeof(River));
            // River reaches the NDamData through this parent link, so the parent must be set
            // before any parser reads the mode or counts.
            SetField(river, "parent", riverSet);
            // 72 hours at 60-minute steps. Parse overwrites both: the downstream test expects
            // TimeUnit 30 after reading its file.
            SetField(river, "totalHour", 72);
            SetField(river, "timeUnit", 60);
            SetField(river, "isRDS", true);
            // Start, current and end times sit 24 and 72 hours apart, consistent with totalHour =
            // 72. Parse replaces the start and current times with the file's values.
            SetField(river, "startTime", new SimpleDateTime(new DateTime(2026, 7, 1, 0, 0, 0)));
            SetField(river, "currentTime", new SimpleDateTime(new DateTime(2026, 7, 2, 0, 0, 0)));
            SetField(river, "endTime", new SimpleDateTime(new DateTime(2026, 7, 4, 0, 0, 0)));
            return river;
        }

        private static string[] Lines(string text)
        {
            // A trailing newline leaves a final empty element. For example "1010\nINDEP\n" becomes
            // ["1010", "INDEP", ""], so parsers see the same trailing blank line that the file
            // has.
            return text.Replace("\r\n", "\n").Split('\n');
        }

        private static string Normalize(string text)
        {
            // ToString output may use Environment.NewLine while the literals here hold whatever
            // the source file holds. Comparing after this step makes round trips independent of
            // platform line endings.
            return text.Replace("\r\n", "\n");
        }

        private static T GetField<T>(object target, string name)
        {
            // Throws InvalidCastException if the field's value is not a T, and
            // NullReferenceException if the name does not exist on the runtime type.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// 창을 다루는 시험을 STA 스레드에서 돌리고 그 예외를 넘깁니다.
        /// </summary>
        private static void RunOnUiThread(ThreadStart test)
        {
            // Written on the worker thread and read only after Join returns, so the exception
            // raised by an Assert inside the delegate reaches the calling test thread.
            Exception error = null;
            Thread thread = new Thread(delegate ()
            {
                try { test(); }
                catch (Exception ex) { error = ex; }
            });
            // The apartment state must be set before Start, and Windows Forms dialogs need an STA
            // thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // If the dialog never closes, this assertion fails after two minutes while the worker
            // thread is left running.
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "창 시험이 끝나지 않았습니다.");
            if (error != null)
                throw new TargetInvocationException(error);
        }

        /// <summary>
        /// 창이 보인 뒤 steps 를 차례로 (200ms 간격으로) 창의 스레드에서 실행합니다.
        /// </summary>
        private static void AfterShown(Form form, params Action[] steps)
        {
            // Each tick runs one step, so with two steps the first runs about 200 ms after Shown,
            // the second about 400 ms after, and the third tick stops the timer.
            int index = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                if (index >= steps.Length)
                {
                    timer.Stop();
                    return;
                }
                steps[index++]();
            };
            // The timer starts only on Shown because a Windows Forms timer ticks through the
            // message loop that ShowDialog runs. This also guarantees the window exists before the
            // first step.
            form.Shown += delegate { timer.Start(); };
        }

        /// <summary>
        /// 화면 전체를 그림 파일로 저장합니다 (imagemagick 의 import).
        /// </summary>
        private static void Screenshot(string file)
        {
            // Processes pending paint messages so the window is drawn before the screen is
            // captured.
            Application.DoEvents();
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start("import", "-window root \"" + file + "\""))
            {
                // Blocks the UI thread until the capture ends. If the program cannot be started,
                // Process.Start throws and RunOnUiThread rethrows that exception on the test
                // thread.
                process.WaitForExit();
            }
        }
        #endregion

        #region SPEC, BLC
        [Fact]
        public void SpecReadersReadARiverSystem()
        {
            string folder = TestPaths.NewTempFolder();

            BasinSPECReader basin = new BasinSPECReader(Write(folder, "BASIN.SPEC",
@"* BASIN.SPEC
* 수계 정보
 NAME  CODE NDAM NMID  REGULATION   DOWN       DOWNCODE         FC NPOW WSC  TOTAL
-----------------------------------------------------------------------------------
한강   1010  2    3    충주댐,횡성댐 여주,양평  1007001,1007002  HN  1   1010 1007001,1018001
금강   3010  1    2    대청댐        공주       3012001          KG  0   3010
"));
            Assert.Equal(2, basin.Count);
            Assert.Equal("한강", basin[0].Name);
            Assert.Equal(1010, basin[0].Code);
            Assert.Equal(2, basin[0].DamCount);
            Assert.Equal(3, basin[0].MiddleAreaCount);
            Assert.Equal(new[] { "충주댐", "횡성댐" }, basin[0].RegulationNameList);
            Assert.Equal(new[] { "여주", "양평" }, basin[0].DownStreamNameList);
            Assert.Equal(new[] { "1007001", "1007002" }, basin[0].DownStreamCodeList);
            Assert.Equal("HN", basin[0].FileCode);
            Assert.Equal(1, basin[0].PowDamCount);
            Assert.Equal(new[] { "1007001", "1018001" }, basin[0].TotalResultList);
            Assert.Empty(basin[1].TotalResultList);
            Assert.Equal("KG", basin.GetFileCode(3010));
            Assert.Equal("금강", basin.GetName(3010));

            // The FC column holds four characters, yet the assertions expect FileCode to be its
            // first two ("CJMF" gives "CJ"). ParseName("HS") then finds the second dam through
            // that two-character code.
            DamSPECReader dam = new DamSPECReader(Write(folder, "DAM.SPEC",
@"* DAM.SPEC
WS   NAME   CODE    RDAPS NDAM FC   PLAN  ALWAYS LIMIT LOW   HEIGHT NODAMAGE NMID REG LABA  DTYPE LIST
      (m)
----------------------------------------------------------------------------------------------------
1010 충주댐 1003110 101   1012 CJMF 145.0 141.0  138.0 110.0 97.5   5000.0   3    Y   -1    1     여주,양평
1010 횡성댐 1006110 102   1013 HSMF 183.0 180.0  176.5 150.0 48.5   600.0    2    N   181.5 2
"));
            Assert.Equal(2, dam.Count);
            DamSPECData chungju = dam[0];
            Assert.Equal(1010, chungju.WaterSystem);
            Assert.Equal(1003110, chungju.Code);
            Assert.Equal(101, chungju.RDAPSCode);
            Assert.Equal(1012, chungju.NdamDat);
            Assert.Equal("CJ", chungju.FileCode);
            Assert.Equal(145.0, chungju.PlanFlood);
            Assert.Equal(141.0, chungju.AlwaysMax);
            Assert.Equal(138.0, chungju.FloodLimit);
            Assert.Equal(110.0, chungju.LowWaterLevel);
            Assert.Equal(97.5, chungju.DamHeight);
            Assert.Equal(5000.0, chungju.NoDamageFlow);
            Assert.Equal(3, chungju.MiddleAreaCount);
            // REG "Y" reads as true. A LABA value of -1 means not a LABA dam, while 181.5 marks
            // one and is kept as its height.
            Assert.True(chungju.Regulation);
            Assert.False(chungju.IsLabaDam);
            Assert.Equal(1, chungju.DischargeType);
            Assert.Equal(new[] { "여주", "양평" }, chungju.RegulationList);
            Assert.True(dam[1].IsLabaDam);
            Assert.Equal(181.5, dam[1].LabaDamHeight);
            Assert.Empty(dam[1].RegulationList);
            Assert.Equal("횡성댐", dam.ParseName("HS"));

            RORDamSPECReader rorDam = new RORDamSPECReader(Write(folder, "RORDAM.SPEC",
@"* RORDAM.SPEC
WS   NAME   CODE    UP   REMAIN DOWN MAX    HOUR RATE L1   L2   L3
-------------------------------------------------------------------
-
1010 괴산댐 1003310 135.0 134.0 133.0 2700.0 3.0  0.8  1.0  2.0  3.0
1010 화천댐 1010310 181.0 179.0 175.0 6000.0 5.0  0.9  1.5  2.5  3.5
3010 보령댐 3203310 74.0  73.0  72.0  1200.0 2.0  0.7  0.5  0.6  0.7
"));
            Assert.Equal(3, rorDam.Count);
            RORDamSpecData goesan = rorDam["괴산댐"];
            Assert.Equal(1003310, goesan.Code);
            Assert.Equal(135.0, goesan.OperationUp);
            Assert.Equal(134.0, goesan.OperationRemains);
            Assert.Equal(133.0, goesan.OperationDown);
            Assert.Equal(2700.0, goesan.Max);
            Assert.Equal(3.0, goesan.ArrivalHour);
            Assert.Equal(0.8, goesan.ArrivalRate);
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, new[] { goesan.Line1, goesan.Line2, goesan.Line3 });
            // Only two of the three rows belong to water system 1010; the third belongs to 3010.
            Assert.Equal(2, rorDam.GetWaterSystemDamList(1010).Length);
            Assert.Equal(1, rorDam[1].Index);

            // Comma lists become an int array for NUMBERS and a string array for DBCODES. An FC
            // with no row returns null rather than throwing.
            RadarSPECReader radar = new RadarSPECReader(Write(folder, "RADAR.SPEC",
@"* RADAR.SPEC
FC  NUMBERS  DBCODES
-------------------------
-
CJ  1,2,3    1003101,1003102,1003103
HS  4        1006101
"));
            Assert.Equal(new[] { 1, 2, 3 }, radar.GetNumbers("CJ"));
            Assert.Equal(new[] { "1006101" }, radar.GetCodes("HS"));
            Assert.Null(radar["KG"]);

            SubBasinSPECReader subBasin = new SubBasinSPECReader(Write(folder, "SUBBASIN.SPEC",
@"* SUBBASIN.SPEC
WS   NAME  CODE
---------------
-
1010 영춘  1
1010 단양  2
3010 용담  1
"));
            // Counts are per water system: 1010 has two sub-basins and 3010 one, and GetName
            // matches on both the system and the code column.
            Assert.Equal(2, subBasin.GetSubBasinCount(1010));
            Assert.Equal("단양", subBasin.GetName(1010, 1));
            Assert.Equal(3010, subBasin["용담"].WaterSystem);

            WLOBSSPECReader wlobs = new WLOBSSPECReader(Write(folder, "WLOBS.SPEC",
@"* WLOBS.SPEC
CODE NAME
---------
-
1    충주댐-영춘
1    충주댐-단양
2    횡성댐-횡성
"));
            Assert.Equal(3, wlobs.Count);
            // The expected name is the second of the two entries whose names begin with the given
            // dam name.
            Assert.Equal("충주댐-단양", wlobs.GetName("충주댐", 1));

            WLConstSPECReader wlConst = new WLConstSPECReader(Write(folder, "WLCONST_U.SPEC",
@"* WLCONST_U.SPEC 제한수위
NAME   6/21   7/1    8/1    9/21
충주댐 138.0  138.5  139.0  141.0
횡성댐 176.5  177.0  178.0  180.0
"));
            // The header columns after NAME are the boundaries. Each dam row gives one level per
            // boundary, and GetDate(1) maps to the second header column.
            Assert.Equal(new[] { 138.0, 138.5, 139.0, 141.0 }, wlConst["충주댐"].WL);
            Assert.Equal(7, wlConst.GetDate(1).Month);
            Assert.Equal(1, wlConst.GetDate(1).Day);
            // This period contains only the third boundary, yet two values come back: the one from
            // the boundary before the start (177.0) and the one inside the period (178.0).
            List<WLConstSPECReader.DateResult> dates = wlConst.GetDates("횡성댐", new DateTime(2026, 7, 10), new DateTime(2026, 8, 10));
            Assert.Equal(2, dates.Count);
            Assert.Equal(177.0, dates[0].Value);
            Assert.Equal(178.0, dates[1].Value);
            // 마지막 경계일 (9/21) 만 든 기간도 그 앞 경계부터 두 값을 돌려줍니다.
            dates = wlConst.GetDates("횡성댐", new DateTime(2026, 9, 10), new DateTime(2026, 9, 30));
            Assert.Equal(2, dates.Count);
            Assert.Equal(180.0, dates[1].Value);

            // The Y/N columns become IsRIGIDROM and IsPattern, and V1 to V3 become the Value array
            // in order.
            SNDamSPECReader snDam = new SNDamSPECReader(Write(folder, "SNDAM.SPEC",
@"* SNDAM.SPEC
WS   PDAM   NAME   V1   V2   V3   RIGID PATTERN
-----------------------------------------------
-
1010 화천댐 춘천댐 10.5 20.5 30.5 Y     N
"));
            Assert.Equal("화천댐", snDam["춘천댐"].PDamName);
            Assert.Equal(new[] { 10.5, 20.5, 30.5 }, snDam[0].Value);
            Assert.True(snDam[0].IsRIGIDROM);
            Assert.False(snDam[0].IsPattern);
        }

        /// <summary>
        /// Lines starting with C mark sections. The three count lines give NBS, NCH and NRL,
        /// followed by two rainfall stations and two water-level station lines, the last of which
        /// is the dam.
        /// </summary>
        private const string ChungjuBlc =
@"C  충주댐 유역 블럭 자료
   3   NBS  소유역 수
   2   NCH  하도 수
   2   NRL  우량국 수
C  RFSTN  강우관측소
충주       10011
제천       10012
C  WLSTN  수위관측소
영춘       1   1001001  2.5  3.0  4.0
충주댐     2   1003110
C  END
";

        [Fact]
        public void BlcReadersReadStationsAndDams()
        {
            string folder = TestPaths.NewTempFolder();
            string path = Write(folder, "CJMF.BLC", ChungjuBlc);

            // The test expects four records in file order: two rainfall stations, one water-level
            // station and one dam.
            BLCReader blc = new BLCReader(path, false);
            Assert.Equal(4, blc.Count);
            Assert.Equal(new[] { "RFSTN", "RFSTN", "WLSTN", "DAMSTN" },
                blc.BLCDataList.ConvertAll(data => EnumName.Of(data.Type)));
            Assert.Equal("제천", blc[1].Name);
            Assert.Equal(10012, blc[1].Code);
            // Rainfall station lines have no channel column, so ChannelNumber falls back to -1.
            Assert.Equal(-1, blc[1].ChannelNumber);
            Assert.Equal("영춘", blc[2].Name);
            Assert.Equal(1, blc[2].ChannelNumber);
            Assert.Equal(1001001, blc[2].Code);
            Assert.Equal(new[] { 2.5, 3.0, 4.0 }, new[] { blc[2].Warning, blc[2].Signal, blc[2].Flood });
            // 상류 블럭은 마지막 수위관측소가 댐이 됩니다.
            Assert.Equal("충주댐", blc[3].Name);
            Assert.Equal(1003110, blc[3].Code);
            // The dam line stops after its code, so the missing warning level reads as
            // BLCData.NullValue.
            Assert.Equal(BLCData.NullValue, blc[3].Warning);
            // Indexes count water-level stations only: 영춘 is the third record overall but index 0
            // among water-level stations.
            Assert.Equal(0, blc.GetWLSTNIndex("영춘"));
            Assert.Equal(1, blc.GetWLSTNChannelNumber("영춘"));

            // Reads only the three header counts (3, 2, 2), not the station lists.
            BLCSimpleReader simple = new BLCSimpleReader(path);
            Assert.Equal(3, simple.SmallBasinCount);
            Assert.Equal(2, simple.ChannelCount);
            Assert.Equal(2, simple.RainfallStationCount);

            // 수문자료 조회에 쓰는 코드 목록 : 강우, 수위, 댐
            List<List<string[]>> codes = PeriodCalc.ReadDBCode(path, false);
            Assert.Equal(new[] { "10011", "충주" }, codes[0][0]);
            Assert.Equal(new[] { "10012", "제천" }, codes[0][1]);
            Assert.Equal(new[] { "1001001", "영춘" }, codes[1][0]);
            Assert.Equal(new[] { "1003110", "충주댐" }, codes[2][0]);
        }
        #endregion

        #region MF.OPT, NDAM.OPT
        /// <summary>
        /// 충주댐 (중권역 2, 조절지점 1) 의 MF.OPT : 사례검토 방류, 예측강우 2개, Fsa 블럭
        /// </summary>
        private const string ChungjuOpt =
@"Y 2026 071509 071809 Y  2026년 7월 홍수 모의改行충주댐 방류 검토
N
0.85 1.20 0.95 1.10 1.00 0.90 1.05 1.00
1.10 0.80 1.00 1.00 1.20 1.00 0.95 1.00
0.90 1.00 1.15 0.85 1.00 1.10 1.00 1.05
2026 07 15 09 00
2026 07 16 09 00
1
72 60
12.500 8.300 4.100 350.000 0.950
2 35.5 6 3 2026 7 16 9 0 20 3 4 2026 7 16 15 0
1
2
0.000 1.000 
120.000 80.000 
500.000 300.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
0.000 0.000 
3.0 2.5 


#Fsa#
1.20 1.10 0.90";

        [Fact]
        public void OptionDataParsesAndWritesBackDamOpt()
        {
            River river = NewRiver(new NDamData(1012, 1010, ImitationMode.SINGL, 1));
            // Parse writes the forecasting flag, start time, total hours and time unit into the
            // River passed here. The assertions therefore read those values from river as well as
            // from data.
            OptionData data = new OptionData(river, 2, 3, 2, "CJ", false, 0, 1);

            data.Parse(Lines(ChungjuOpt));

            Assert.Equal(Forecasting.Y, river.Forecasting);
            Assert.Equal(new DateTime(2026, 7, 15, 9, 0, 0), river.StartTime.Date);
            Assert.Equal(new DateTime(2026, 7, 16, 9, 0, 0), data.CurrentTime.Date);
            Assert.Equal(72, river.TotalHour);
            Assert.Equal(60, river.TimeUnit);
            // The marker between the two description parts on the first line is read as a line
            // break, so Description holds two lines.
            Assert.Equal("2026년 7월 홍수 모의" + Environment.NewLine + "충주댐 방류 검토", data.Description);
            Assert.Equal(1.20, data.Parameter[0][1]);
            // The expected mapping takes BaseFlow[0] from the fourth number of the "12.500 8.300
            // …" line (350.000) and BaseFlow[2] from the first (12.500).
            Assert.Equal(350.0, data.BaseFlow[0]);
            Assert.Equal(12.5, data.BaseFlow[2]);
            // The rainfall line starts with a count of 2 followed by two eight-field records
            // (value, two integers, year, month, day, hour, minute). The second record gives 20 at
            // the 15:00 hour.
            Assert.Equal(2, data.ForecastRainfall.Count);
            Assert.Equal(20, data.ForecastRainfall[1].Rainfall);
            Assert.Equal(new DateTime(2026, 7, 16, 15, 0, 0), data.ForecastRainfall[1].Time.Date);
            Assert.Equal(DischargePattern.CaseStudy, data.DischargePatternObj.DischargePattern);
            Assert.Equal(1.10, data.Fsa[1]);

            // A byte-for-byte round trip: ToString must reproduce the trailing spaces after each
            // number, the twenty zero rows, and the two blank lines before #Fsa#.
            Assert.Equal(Normalize(ChungjuOpt), Normalize(data.ToString()));
        }

        [Fact]
        public void OptionDataParsesAndWritesBackDamOptWithoutForecastRainfall()
        {
            River river = NewRiver(new NDamData(1012, 1010, ImitationMode.SINGL, 1));
            OptionData data = new OptionData(river, 2, 3, 2, "CJ", false, 0, 1);
            // A count of 0 with its trailing space and no records; writing back must keep that
            // exact "0 " line.
            string opt = ChungjuOpt.Replace("2 35.5 6 3 2026 7 16 9 0 20 3 4 2026 7 16 15 0", "0 ");

            data.Parse(Lines(opt));

            Assert.Equal(0, data.ForecastRainfall.Count);
            Assert.Equal(Normalize(opt), Normalize(data.ToString()));
        }

        /// <summary>
        /// 한강 하류 (중권역 2, 댐 2, 하류지점 2) 의 MF.OPT : 유효우량 IA-CN, Muskingum 하도추적
        /// </summary>
        private const string HangangOpt =
@"O 2026 080100 080400 Y N  하류 자동보정
Y 2 2 N
1.00 1.00 1.00 1.00 1.00 1.00 1.00 1.00
0.95 1.05 1.00 1.10 0.90 1.00 1.00 1.00
1.00 1.00 1.20 1.00 1.00 0.80 1.00 1.00
2026 08 01 00 30
2026 08 02 00 00
2
72 30
20.000 15.000 10.000 1.000 1.000
1 40 12 4 2026 8 2 0 0
1 0 0 1 2026 8 2 0 0
";

        [Fact]
        public void HOptionDataParsesAndWritesBackDownstreamOpt()
        {
            River river = NewRiver(new NDamData(1, 1010, ImitationMode.INDEP, 2));
            // Passing an empty RORDamSpecData array means the file holds no run-of-river dam
            // lines. The two names give one forecast rainfall list per downstream point.
            HOptionData data = new HOptionData(river, 2, 2, new List<string> { "여주", "양평" }, new RORDamSpecData[0], 3, 2, "HN");

            data.Parse(Lines(HangangOpt));

            Assert.Equal(Forecasting.O, river.Forecasting);
            // The fifth field of the start line is the minute, so 00 30 gives half past midnight.
            Assert.Equal(new DateTime(2026, 8, 1, 0, 30, 0), river.StartTime.Date);
            // NewRiver set isRDS to true; parsing this file turns it off, which shows the flag
            // comes from the file.
            Assert.False(river.IsRDS);
            Assert.Equal(30, river.TimeUnit);
            Assert.True(data.IsUnityPart);
            Assert.Equal(ValidityRainfall.SCS_CN, data.ValidityRainfall);
            Assert.Equal(ChannelTraceMethod.Muskingum, data.ChannelTraceMethod);
            // Parameter[1][3] is the fourth value of the second parameter row (1.10).
            Assert.Equal(1.10, data.Parameter[1][3]);
            // Each of the last two lines is one downstream point's rainfall list; the first
            // point's first record holds 40 and the second's holds 0.
            Assert.Equal(40, data.ForecastRainfall[0][0].Rainfall);
            Assert.Equal(0, data.ForecastRainfall[1][0].Rainfall);

            Assert.Equal(Normalize(HangangOpt), Normalize(data.ToString()));
        }

        [Theory]
        [InlineData("1012\nSINGL\n\n#WSP#\n1\n")]
        [InlineData("1010\nINDEP\n")]
        [InlineData("1010\nSYSTM\n3\n1 0 1\n")]
        [InlineData("1010\nSYSTR\n6\n0 1\n")]
        [InlineData("1010\nNormal\n")]
        public void NDamDataParsesAndWritesBack(string text)
        {
            NDamData data = new NDamData(1, 1010, ImitationMode.SINGL, 3);

            // Each inline case must come back unchanged, including the blank line before #WSP# and
            // the empty element left by the final newline.
            data.Parse(Lines(text));

            Assert.Equal(text, Normalize(data.ToString()));
        }

        [Fact]
        public void NDamDataReadsModeNamesOfCallers()
        {
            // 다른 이름으로 쓰인 모드는 같은 모드로 읽고, 파일에는 처음 이름으로 씁니다.
            NDamData data = new NDamData(1, 1010, ImitationMode.SINGL, 2);
            // STAND is read as SINGL and the draw mode follows from it. Writing back uses SINGL,
            // so the file text changes while the meaning does not.
            data.Parse(Lines("1012\nSTAND\n\n#WSP#\n3\n"));
            Assert.Equal(ImitationMode.SINGL, data.Mode);
            Assert.Equal(AllDraw.FULLRUNOFF_DRAW, data.DrawMode);
            Assert.Equal("1012\nSINGL\n\n#WSP#\n3\n", Normalize(data.ToString()));

            // Parsing the same instance a second time replaces the mode.
            data.Parse(Lines("1010\nConnectionRamp\n"));
            Assert.Equal(ImitationMode.SYSTR, data.Mode);
        }
        #endregion

        #region 모형 결과 파일
        [Fact]
        public void DamOutReadersReadRowsAfterModifier()
        {
            string folder = TestPaths.NewTempFolder();

            // Rows are taken only after the MODIFIER line. The second dash line does not stop
            // reading, so the row after it is still the third row.
            OutReader outReader = new OutReader(Write(folder, "CJMF.OUT",
@" COSFIM 댐 유입량 계산 결과
 충주댐
 START 2026 07 15 09 00
 OBSERVED 2026 07 16 09 00

 TIME     RAIN  EFF  OBS_IN  COMP_IN  WL      GEN   GATE  TOTAL
          (mm)  (mm) (cms)   (cms)    (EL.m)  (cms) (cms) (cms)
 ( MODIFIER = 1.00 )
 ---------------------------------------------------------------
 07150900  1.0  0.5  120.0   118.5    130.25  80.0  0.0   80.0
 07151000  #    2.0  1.2     150.0    149.0   130.30 80.0 50.0 130.0
 ---------------------------------------------------------------
 07151100  abc  0.0  160.0   158.0    130.35  80.0  60.0  140.0
"));
            DRARODOR.COSFIM.Data table = outReader.DataSet[0];
            Assert.Equal(3, table.Count);
            Assert.Equal(new[] { 1.0, 0.5, 120.0, 118.5, 130.25, 80.0, 0.0, 80.0 }, Values(table[0]));
            // The '#' token in the second row is dropped rather than stored, so the row still
            // holds eight values starting at 2.0.
            Assert.Equal(new[] { 2.0, 1.2, 150.0, 149.0, 130.30, 80.0, 50.0, 130.0 }, Values(table[1]));
            // The "abc" token in the third row reads as 0.0 and keeps its column place, so the
            // last value stays at index 7.
            Assert.Equal(0.0, table[2][0]);
            Assert.Equal(140.0, table[2][7]);

            // Each row is split at '|': values left of it go to DataSet[0] and values right of it
            // go to DataSet[1], with the time column left out.
            HnOutReader hnOutReader = new HnOutReader(Write(folder, "HNMF.OUT",
@" COSFIM 하류 계산 결과
 START 2026 07 15 09 00
 MEAN-AREA RAINFALL
 TIME      여주   양평  |  여주    양평
 ( MODIFIER = 1.00 )
 --------------------------------------
 07150900  1.0  2.0  |  31.10  25.20
 07151000  3.0  4.0  |  31.20  25.30
 --------------------------------------
 07151100  5.0  6.0  |  31.30  25.40
 END
"));
            Assert.Equal(new[] { 3.0, 4.0 }, Values(hnOutReader.DataSet[0][1]));
            Assert.Equal(new[] { 31.30, 25.40 }, Values(hnOutReader.DataSet[1][2]));
            // 마지막 줄 (END) 은 | 가 없으므로 뒤쪽 표에만 빈 행이 됩니다.
            Assert.Equal(0, hnOutReader.DataSet[1][3].Count);
        }

        [Fact]
        public void ChannelOutputReadersReadTriplesPerSeries()
        {
            string folder = TestPaths.NewTempFolder();

            // 줄마다 한 시각, 세 값씩 한 계열 (관측, 유효우량, 계산)
            CHA_QReader chaQ = new CHA_QReader(Write(folder, "CJCHA-Q.OUT",
@" CHANNEL DISCHARGE
********************************************
 CHANNEL      1                2
 (cms)
 TIME     OBS  EFF  COMP  OBS  EFF  COMP
07150900  1.0  0.5  10.0  2.0  0.6  20.0
07151000  1.5  0.7  11.0  2.5  0.8  21.0
----------------------------------------
********************************************
 CHANNEL      3
 (cms)
 TIME     OBS  EFF  COMP
 ** RAINFALL ADDED **
07150900  3.0  NaN  30.0
07151000  3.5  0.9  31.0
----------------------------------------
 END
"));
            DRARODOR.COSFIM.Data cha = chaQ.DataSet[0];
            Assert.Equal(3, cha.Count);
            Assert.Equal(new[] { 1.0, 0.5, 10.0, 1.5, 0.7, 11.0 }, Values(cha[0]));
            Assert.Equal(new[] { 2.0, 0.6, 20.0, 2.5, 0.8, 21.0 }, Values(cha[1]));
            // NaN in the file is stored as 999.0, and the "** RAINFALL ADDED **" line adds no
            // values.
            Assert.Equal(new[] { 3.0, 999.0, 30.0, 3.5, 0.9, 31.0 }, Values(cha[2]));

            SUB_QReader subQ = new SUB_QReader(Write(folder, "CJSUB-Q.OUT",
@" SUBBASIN DISCHARGE
 SUBBASIN     1                2
 (cms)
 TIME     OBS  EFF  COMP  OBS  EFF  COMP
07150900  1.0  0.5  10.0  2.0  0.6  20.0
07151000  1.5  0.7  11.0  2.5  0.8  21.0
----------------------------------------
 1
 2
 3
 4
 5
 SUBBASIN     3
 TIME     OBS  EFF  COMP
 ** RAINFALL ADDED **
07150900  3.0  0.1  30.0
----------------------------------------
"));
            DRARODOR.COSFIM.Data sub = subQ.DataSet[0];
            Assert.Equal(3, sub.Count);
            Assert.Equal(new[] { 2.0, 0.6, 20.0, 2.5, 0.8, 21.0 }, Values(sub[1]));
            // The lines holding only 1 to 5 between the blocks are not read as data. Sub-basin 3
            // has one time, so its row has three values.
            Assert.Equal(new[] { 3.0, 0.1, 30.0 }, Values(sub[2]));

            string channel =
@" CHANNEL ROUTING RESULT
 CHANNEL   1      2
 TIME
 MM DD HH MI  INFLOW  OUTFLOW
 07 15 09 00  100.0   90.0
 07 15 10 00  110.0   95.5
 END OF FILE
";
            // OuReader keeps only the last column of each row, so the second row gives 95.5. "END
            // OF FILE" ends the table at two rows.
            OuReader ou = new OuReader(Write(folder, "CJCHANN1.OU", channel));
            Assert.Equal(2, ou.DataSet[0].Count);
            Assert.Equal(new[] { 95.5 }, Values(ou.DataSet[0][1]));

            HnOuReader hnOu = new HnOuReader(Write(folder, "HNCHANN1.OU", channel));
            // HnOuReader reads the same row as hour, minute, inflow and outflow: "07 15 10 00
            // 110.0 95.5" becomes 10, 0, 110.0, 95.5 once month and day are dropped.
            Assert.Equal(new[] { 10.0, 0.0, 110.0, 95.5 }, Values(hnOu.DataSet[0][1]));
        }

        [Fact]
        public void GroupAndSubbasinReadersSplitTables()
        {
            string folder = TestPaths.NewTempFolder();

            // Like HnOutReader, each row splits at '|' into an inflow table (DataSet[0]) and an
            // outflow table (DataSet[1]).
            HnGrpReader grp = new HnGrpReader(Write(folder, "HNMF.GRP",
@" DOWNSTREAM GROUP
 TIME      IN1    IN2  |  OUT1   OUT2
 ----------------------------------
 07150900  100.0  50.0 |  140.0  60.0
 07151000  110.0  55.0 |  150.0  65.0
"));
            Assert.Equal(new[] { 110.0, 55.0 }, Values(grp.DataSet[0][1]));
            Assert.Equal(new[] { 150.0, 65.0 }, Values(grp.DataSet[1][1]));

            // Each SUBBASIN line starts a new table and a DataList entry. The name comes from the
            // parentheses, and area, totals and rate come from the numbers after the colons.
            GsbReader gsb = new GsbReader(Write(folder, "CJMF.GSB",
@" SUBBASIN RUNOFF
 UNIT : mm
 -----------------------------
 SUBBASIN  1 (영춘) 지배면적 : 1234.5 총유출 : 85.2 직접유출 : 60.1 유출률 : 0.71
 TIME     RAIN  LOSS  RUNOFF
 ----------------------------
 07150900  1.0  0.2   0.8
 07151000  2.0  0.5   1.5
 SUBBASIN  2 (단양) 지배면적 : 567.0 총유출 : 40.0 직접유출 : 30.0 유출률 : 0.65
 TIME     RAIN  LOSS  RUNOFF
 ----------------------------
 07150900  3.0  1.0   2.0
"));
            Assert.Equal(2, gsb.DataSet.Count);
            Assert.Equal(new[] { 2.0, 0.5, 1.5 }, Values(gsb.DataSet[0][1]));
            Assert.Equal(new[] { 3.0, 1.0, 2.0 }, Values(gsb.DataSet[1][0]));
            Assert.Equal("영춘", gsb.DataList[0].Name);
            Assert.Equal(1234.5, gsb.DataList[0].Area);
            Assert.Equal(85.2, gsb.DataList[0].Total);
            Assert.Equal(60.1, gsb.DataList[0].DirectContact);
            Assert.Equal(0.65, gsb.DataList[1].Rate);

            // Rows are read after the "MM DD" line. Month and day are dropped, leaving five values
            // per row.
            HNPDAMOPReader pdamop = new HNPDAMOPReader(Write(folder, "HNPDAMOP.OU1",
@" POWER DAM OPERATION
 괴산댐
 TIME      WL     IN     OUT    GEN   GATE
 (EL.m)
 --------------------------------------
 MM DD
 07 15  134.50  120.0  110.0  40.0  70.0
 07 16  134.60  130.0  115.0  40.0  75.0
 END
"));
            Assert.Equal(2, pdamop.DataSet[0].Count);
            Assert.Equal(new[] { 134.60, 130.0, 115.0, 40.0, 75.0 }, Values(pdamop.DataSet[0][1]));
        }

        [Fact]
        public void PltReadersReadResultSummary()
        {
            string folder = TestPaths.NewTempFolder();
            // The first dam line is this record plus extra dam fields. Its eight-digit times are
            // month, day, hour and minute, combined with the year passed to PltReader.
            const string dam = "1 120.5 30.0 5.0 07150900 6 3 130.25 135.5 07161200 1500 1400 1600 5200 07161000 800 780 820 3000 07161400 400 350 87.5 0.9 0";

            // Each "=>" line starts a group. The first group's dam records are longer than the
            // others, and the second line there ends with the number read as RoDamNumber.
            PltReader plt = new PltReader(Write(folder, "CJMF.PLT",
@" COSFIM RESULT SUMMARY
=> 1 댐 2, 개
" + dam + @" 50 300.5 200.5 128.0 07150000 129.0 00000000 131.0 07170600 2500 07161200 1000 10.5 20.5 30.5 40.5 50.5 60 70 80 90
2 0 0 0 00000000 0 0 0 0 00000000 0 0 0 0 00000000 0 0 0 0 00000000 0 0 0 0 1
=> 2 하도 1, 개
3 10 0 0 00000000 0 0 31.5 32.0 07161300 0 0 0 0 00000000 0 0 0 0 00000000 0 0 0 0 0
4 11 0 0 00000000 0 0 25.5 26.0 07161400 0 0 0 0 00000000 0 0 0 0 00000000 0 0 0 0 0
=> 3 발전 5, 개
5 12 0 0 00000000 0 0 0 0 00000000 0 0 0 0 00000000 0 0 0 0 00000000 400 300 75 0.8 2
6 0 0 0 00000000 0 0 0 0 00000000 0 0 0 0 00000000 0 0 0 0 00000000 0 0 0 0 0
"), 2026);
            Assert.Equal(3, plt.PltList.Count);
            Assert.Equal(2, plt[0].Count);
            PltData first = plt[0][0];
            Assert.Equal(1, first.RainFall.Number);
            Assert.Equal(120.5, first.RainFall.Obs);
            Assert.Equal(new DateTime(2026, 7, 15, 9, 0, 0), first.RainFall.StartTime.Date);
            Assert.Equal(3, first.RainFall.Pattern);
            Assert.Equal(135.5, first.WaterLevel.Max);
            Assert.Equal(new DateTime(2026, 7, 16, 12, 0, 0), first.WaterLevel.Generate.Date);
            Assert.Equal(5200, first.Inflow.Max);
            Assert.Equal(820, first.Outflow.Forecast);
            Assert.Equal(87.5, first.Output.Rate);
            Assert.Equal(300.5, first.DamData.TotalInFlux);
            // A time written as 00000000 reads as DateTime.MinValue rather than failing.
            Assert.Equal(DateTime.MinValue, first.DamData.OutPreDate.Date);
            Assert.Equal(new DateTime(2026, 7, 17, 6, 0, 0), first.DamData.OutEndDate.Date);
            Assert.Equal(90, first.DamData.MaxGate);
            Assert.Equal(1, plt[0][1].RoDamNumber);
            // 하도 묶음은 한 행이 더 있고, 셋째 묶음부터는 한 행만 읽습니다.
            Assert.Equal(2, plt[1].Count);
            Assert.Equal(26.0, plt[1][1].WaterLevel.Max);
            Assert.Equal(1, plt[2].Count);
            Assert.Equal(2, plt[2][0].RoDamNumber);

            // Values follow their labels. A "/" separates two values on one line, giving
            // two-element arrays for maximum level, maximum flow and their times.
            string dss = Write(folder, "KGMF_01.PLT",
@" DSS RESULT
 의사결정 지점 공주 코드 = 3012001
 현재 강우량 (mm) 35.5
 현재 수위 (m) 12.10
 현재 유량 (cms) 1500.0
 총강우량 (mm) 120.5
 최고수위 (m) : 15.20 / 16.10
 발생시각 : 07161200 / 07161530
 최대유량 (cms) : 5200.0 / 6100.5
 발생시각 : 07161000 / 00000000
");
            DSSInfo info = new PltDSSInfoReader(dss, 2026).DSSInfo;
            Assert.Equal("공주", info.Name);
            Assert.Equal(3012001, info.Code);
            Assert.Equal(new[] { 35.5, 12.10, 1500.0, 120.5 }, new[] { info.Rainfall, info.WaterLevel, info.Flux, info.TotalRainfall });
            Assert.Equal(new[] { 15.20, 16.10 }, info.MaxWaterLevel);
            Assert.Equal(new DateTime(2026, 7, 16, 15, 30, 0), info.MaxWaterLevelDate[1].Date);
            Assert.Equal(new[] { 5200.0, 6100.5 }, info.MaxFlux);
            Assert.Equal(DateTime.MinValue, info.MaxFluxDate[1].Date);
            Assert.Equal("공주", new PltDSSNameReader(dss).DSSName);

            // Rows are ';'-separated and read between the '=' line and the '-' line. The total row
            // after the dash is left out, so two rows are read.
            PltResultReader result = new PltResultReader(Write(folder, "KGRESULT.PLT",
@" 평가 결과
 항목 ; 비율 ; 점수 ; 설명
 =====================================
 첨두유량 ; 30% ; 85.5 ; 첨두 유량 오차
 첨두시각 ; 20% ; 90 ; 첨두 발생 시각 오차
 ----------------------------------------
 합계 ; 100% ; 87.0 ; 읽지 않음
"));
            Assert.Equal(2, result.ValueList.Count);
            Assert.Equal("첨두시각", result.ValueList[1].Name);
            Assert.Equal("30%", result.ValueList[0].Percent);
            Assert.Equal(85.5, result.ValueList[0].Value);
            Assert.Equal("첨두 발생 시각 오차", result.ValueList[1].Description);
        }

        [Fact]
        public void DamInfReaderReadsDischargeDecisions()
        {
            string folder = TestPaths.NewTempFolder();
            // DamInfReader 는 댐 이름을 C:\COSFIM\GUI\DAM.SPEC 에서 찾습니다. Linux 에서는 이 경로가
            // 현재 폴더의 파일 이름이므로 임시 폴더에 그 이름으로 쓰고 그 폴더에서 읽습니다.
            Write(folder, @"C:\COSFIM\GUI\DAM.SPEC",
@"* DAM.SPEC
WS   NAME   CODE    RDAPS NDAM FC   PLAN  ALWAYS LIMIT LOW   HEIGHT NODAMAGE NMID REG LABA  DTYPE
---------------------------------------------------------------------------------------------
-
1010 충주댐 1003110 101   1012 CJMF 145.0 141.0  138.0 110.0 97.5   5000.0   3    N   -1    1
");
            // Thirteen description lines sit between the header and the data rows, and the
            // assertions expect none of them to become a row.
            string filler = "";
            for (int i = 1; i <= 13; i++)
                filler += " 설명 " + i + Environment.NewLine;
            string path = Write(folder, "HNDAMINF.OUT",
@" DAM INFORMATION
# CJ 충주댐 현재 시각 : = 7 15 9 30 STEP 12 조절 지점 POINT=여주 목표 유량 1500.0 무피해 2000.0 방류량 결정
" + filler +
@"07151000 0.0 1.0 2.0 3.0 4.0 5.0 6.0 7.0 8.0 9.0
7151100 0.5 1.5
 ** END OF DECISION
 END
");
            string current = Environment.CurrentDirectory;
            DamInfReader reader;
            try
            {
                // The reader resolves the spec path against the current directory, so it must be
                // switched before construction and restored whatever happens. The Backend
                // collection keeps other tests from running while it is changed.
                Environment.CurrentDirectory = folder;
                reader = new DamInfReader(path, 2026);
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }

            Assert.Equal(1, reader.Count);
            DamDischargeDetermination decision = reader["충주댐"];
            Assert.Equal(new DateTime(2026, 7, 15, 9, 30, 0), decision.CurrentDate.Date);
            Assert.Equal(12, decision.CurrentStep);
            Assert.Equal("여주", decision.ControlPoint);
            Assert.Equal(1500.0, decision.MaxTargetFlux);
            Assert.Equal(2000.0, decision.MaxNoDischargeFlux);
            Assert.Equal(2, decision.DataTable.Rows.Count);
            // The first column is the formatted time. DAMREL is the last of that row's ten values
            // (9.0), and the second row, written with seven digits, still reads as the next hour.
            Assert.Equal("2026-07-15 10:00", decision.DataTable.Rows[0][0]);
            Assert.Equal(9.0, decision.DataTable.Rows[0]["DAMREL"]);
            Assert.Equal("2026-07-15 11:00", decision.DataTable.Rows[1][0]);
            // The second row has only two values; T is the second of them (1.5).
            Assert.Equal(1.5, decision.DataTable.Rows[1]["T"]);
        }

        private static double[] Values(DRARODOR.COSFIM.DataRow row)
        {
            // Copies a DataRow into an array so Assert.Equal can compare whole rows.
            double[] values = new double[row.Count];
            for (int i = 0; i < values.Length; i++)
                values[i] = row[i];
            return values;
        }
        #endregion

        #region 로그인
        [Fact]
        public void OfflineProviderListsNoDataSourceAndLogsInAsGuest()
        {
            // The offline provider has no data sources, yet selecting index 0 and connecting both
            // succeed. Login then accepts empty credentials as Guest with administrator power.
            BaseProvider connector = ProviderFactory.Create(ProviderType.OffLine);

            Assert.Equal(0, connector.DataSourceList.Count);
            Assert.True(connector.SetDataSourceIndex(0));
            Assert.True(connector.Connect());
            Assert.Equal(LoginCheck.Success, connector.Login("", ""));
            Assert.Equal("Guest", connector.ID);
            Assert.Equal(Power.Administrator, connector.Power);
            Assert.Throws<NotSupportedException>(() => connector.ChangePassword("new"));
        }

        [Fact]
        public void LoginFormOffersServerKindsAndLogsInOfflineAsGuest()
        {
            string folder = TestPaths.NewTempFolder();
            string screenshot = Path.Combine(folder, "login.png");
            string current = Environment.CurrentDirectory;
            // Points the form at an empty folder so its data-source file is absent and only the
            // two built-in server kinds are listed.
            Environment.CurrentDirectory = folder;
            try
            {
                RunOnUiThread(delegate
                {
                    using (LoginForm form = new LoginForm())
                    {
                        DefaultComboBox server = GetField<DefaultComboBox>(form, "comboBox_Server");
                        KoreanAutoCompleteTextBox id = GetField<KoreanAutoCompleteTextBox>(form, "textBox_ID");
                        DefaultButton accept = GetField<DefaultButton>(form, "button_Accept");

                        // DataBaseInfo.txt 가 없으면 웹서비스와 오프라인만 나옵니다.
                        List<string> kinds = new List<string>();
                        foreach (DefaultComboBoxItem item in server.Items)
                            kinds.Add(item.Label + "=" + item.Value);
                        Assert.Equal(new[] { "WebService=0", "OffLine=2" }, kinds);
                        Assert.Equal("OffLine", server.SelectedItem.Label);
                        Assert.Equal("Guest", id.Text);

                        // The screenshot is taken first, while the dialog is open, and the accept
                        // click on the next tick closes it with OK.
                        AfterShown(form,
                            delegate { Screenshot(screenshot); },
                            delegate { accept.PerformClick(); });
                        Assert.Equal(DialogResult.OK, form.ShowDialog());

                        BaseProvider connector = form.Connector as BaseProvider;
                        Assert.Equal("Guest", connector.ID);
                        Assert.Equal(Power.Administrator, connector.Power);
                        Assert.Equal("OFFLINE 모드", connector.Info);
                    }
                });
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
            // Checked after the UI thread has ended and the directory is restored, since the
            // capture file is written by an external process.
            Assert.True(new FileInfo(screenshot).Length > 0);
        }

        [Fact]
        public void DownLoadHelperFetchesFilesAndVersionHelperReadsFileVersion()
        {
            string folder = TestPaths.NewTempFolder();
            byte[] content = Encoding.UTF8.GetBytes("COSFIM.zip 내용");
            System.Net.HttpListener listener = new System.Net.HttpListener();
            // A random port in 18000–18999 lessens clashes with other listeners on the machine.
            int port = 18000 + new Random().Next(1000);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread server = new Thread(delegate ()
            {
                // Serves exactly two requests, one for the synchronous download and one for the
                // asynchronous one, writing the same bytes each time.
                for (int i = 0; i < 2; i++)
                {
                    System.Net.HttpListenerContext context = listener.GetContext();
                    context.Response.OutputStream.Write(content, 0, content.Length);
                    context.Response.Close();
                }
            });
            server.Start();
            try
            {
                string url = "http://127.0.0.1:" + port + "/BBS/pds/program/COSFIM.zip";
                using (DownLoadHelper helper = new DownLoadHelper(url))
                {
                    helper.DownLoad(Path.Combine(folder, "sync.zip"));
                }

                DownLoadHelper asyncHelper = new DownLoadHelper(url);
                ManualResetEvent done = new ManualResetEvent(false);
                object sender = null;
                // Records the sender so the test can confirm the event came from this helper, and
                // signals the wait below.
                asyncHelper.DownloadCompleted += delegate (object s, EventArgs e) { sender = s; done.Set(); };
                asyncHelper.DownLoadAsync(Path.Combine(folder, "async.zip"));
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));
                Assert.Same(asyncHelper, sender);
                ((IDisposable)sender).Dispose();
            }
            finally
            {
                // The join is bounded, so the test cannot hang for long if a request never
                // arrives; the listener is stopped afterwards.
                server.Join(TimeSpan.FromSeconds(30));
                listener.Stop();
            }
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(folder, "sync.zip")));
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(folder, "async.zip")));

            // The core library's assembly file carries a version resource, so VersionHelper's
            // result can be compared part by part with FileVersionInfo.
            string exe = typeof(object).Assembly.Location;
            System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo(exe);
            Version version = VersionHelper.GetVersion(exe);
            Assert.Equal(new Version(info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart), version);
            Assert.True(version > new Version(1, 0));
        }
        #endregion
    }
}
