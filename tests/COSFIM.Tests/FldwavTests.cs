/*
 * Checks the river-model readers, writers and forms against small hand-written input files. Two
 * tests build a substitute drive with `Drive`, run `FldwavChild` in a separate process with an
 * ordered list of commands, and compare the lines it prints. The other three tests drive the
 * output readers, the HEC-2 converter form and the configuration form directly in this process.
 * `FldwavChild` keeps the `RiverSet` from its `read` command in a static field, so `save`,
 * `reread` and `result` depend on `read` coming earlier in the same argument list. Printed
 * summaries use invariant round-trip numbers and escape line breaks, so each value sits on one
 * line that `Block` can slice out.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FLDWAV.Data;
using FLDWAV.IO;
using Xunit;

namespace COSFIM.Tests
{
    /// <summary>
    /// 수리모형(FLDWAV)과 Hec-2 변환기(Data)를 확인한다. 수계 자료(FLDWAV.SPEC, FWI, FWT, FWV)는
    /// 고정된 C:\COSFIM 경로에서 읽으므로 드라이브 대체본 아래의 자식 프로세스(<see cref="FldwavChild"/>)에서 다룬다.
    /// </summary>
    [Collection("WinForms")]
    public class FldwavTests
    {
        #region 시험 자료

        /// <summary>
        /// River table with a header row and one river: name, code 10, parent file code GR, file
        /// code GRFW and zero weirs. The first `Expected` line is built from these values, and GRFW
        /// names the FWI/FWT/FWV files that `Drive` writes.
        /// </summary>
        private const string Spec =
            "FLDWAV SPEC\n" +
            "-----------\n" +
            "이름 코드 본류파일코드 파일코드 수중보수\n" +
            "시험강 10 GR GRFW 0\n";

        // 1 시간 간격 3 시간, 예비 구간 1+1+0 = 2 단계 (TEH = 3 + 2). 각 흐름의 앞 두 값은 예비 값이다.
        private const string Fwi =
            "시험강\n" +
            "시험 수계改行둘째 줄\n" +
            "2024-07-11 00:00\n" +
            "2024-07-10 00:00\n" +
            "60\n" +
            "1\n" +
            "1\n" +
            "0\n" +
            "EOM\n" +
            "DESC\n" +
            "NU         TEH        NBT        NCS        NGAGE      NQCM       NRCM       JNK\n" +
            "5          5          3          2          1          2          1          9\n" +
            "DTHYD      DTHII      DTHPLT\n" +
            "1          1          1\n" +
            "XT\n" +
            "      0.000      1.500      3.250\n" +
            "DXM\n" +
            "   1500.000   1750.000\n" +
            "KRCHT\n" +
            "          0          0\n" +
            "Lateral Stream Boundary Condition\n" +
            "       0.00       0.00      15.00      20.00      30.50\n" +
            "NGS       STNAME\n" +
            "  2       가람교\n" +
            "Up Stream Boundary Condition\n" +
            "       0.00       0.00     150.00     200.00     300.25\n" +
            "Down Stream Boundary Condition\n" +
            "       0.00       0.00       6.00       6.50       6.20\n" +
            "CROSS SECTION\n" +
            "S1\n" +
            " 0 12.000 100.000 0\n" +
            "HS\n" +
            "      12.00      15.00\n" +
            "BS\n" +
            "      20.00      40.00\n" +
            "BSS\n" +
            "       0.00       1.00\n" +
            "S2\n" +
            " 0 11.000 110.000 0\n" +
            "HS\n" +
            "      11.00      14.50\n" +
            "BS\n" +
            "      22.00      44.00\n" +
            "BSS\n" +
            "       0.00       2.00\n" +
            "S3\n" +
            " 0 10.000 120.000 0\n" +
            "HS\n" +
            "      10.00      14.00\n" +
            "BS\n" +
            "      24.00      48.00\n" +
            "BSS\n" +
            "       0.00       3.00\n" +
            "FKEC\n" +
            "      0.100      0.200\n" +
            "NCM\n" +
            "          3\n" +
            "CM\n" +
            "     0.0300     0.0350\n" +
            "YQCM\n" +
            "     10.000     12.000\n" +
            "\n" +
            "END OF DATA\n" +
            "INPUT FILE FOR FLDWAV\n";

        /// <summary>
        /// Dashed separator that frames every header and block in `Fwt`; it is kept as one constant
        /// so the separators match exactly between sections.
        /// </summary>
        private const string Line = "--------------------------------------------------------------------------------------\n";

        /// <summary>
        /// Boundary-condition text in four blocks: upstream (with minimum flow and formula line
        /// "+C1I -S2O"), one lateral inflow at section 2, downstream with type 0 and a water-level
        /// offset of 0.25, and one key point. `Expected` shows the formula strings coming back
        /// verbatim and type 0 printing as Forecast.
        /// </summary>
        private const string Fwt =
            "#상류단\n" + Line +
            "이  름          초기수위          초기유량          최소유량\n" + Line +
            "상류          10.5          100          50\n" +
            "+C1I -S2O\n" + Line + "\n\n" +
            "#지천 : 1\n" + Line +
            "지천유입단면번호      이  름      초기수위      초기유량\n" + Line +
            "2                     지천A     11        10\n" +
            "+C3O\n" + Line + "\n\n" + Line +
            "하류단 경계조건 : 0 = 예측, 1 = 예측 + 실측, 2 = 수리모형 분석결과, 3 = 수문모형 결과\n" +
            "#하류단\n" + Line +
            "이  름      초기수위      초기유량      하류단 경계조건    WaterLeveloffset(영점표고오차)\n" + Line +
            "하류      5         300       0         0.25\n" + Line + "\n\n" +
            "#주요지점 : 1\n" + Line +
            "단면번호    이  름      영점표고      주의보    경보    계획      연계모형수위국번호\n" + Line +
            "2           가람교       10.5          13      14    15.5      1001\n" + Line;

        /// <summary>
        /// Surveyed sections: each one is a name with a plan water level, then an elevation line
        /// (HS) and a station line (BS) of equal length. S2 has a plan level of 0, and S3 has four
        /// points where the others have fewer.
        /// </summary>
        private const string Fwv =
            "S1 16.50\n" +
            "      15.00      12.00      15.50\n" +
            "       0.00      10.00      20.00\n" +
            "S2 0.00\n" +
            "      14.00      11.00\n" +
            "       0.00      30.00\n" +
            "S3 15.00\n" +
            "      14.00      10.00      10.50      14.20\n" +
            "       0.00       5.00      15.00      25.00\n";

        // 시작 2024-07-10 00시, 현재 2024-07-11 00시, 3 시간, 60 분
        private const string Opt =
            "GR 2024 071000\n" +
            "2024 07 10 00 00\n" +
            "2024 07 11 00 00\n" +
            "-\n" +
            "3 60\n";

        #endregion

        /// <summary>
        /// 자식 프로세스가 찍는 수계 요약 (처음 읽은 것과 다시 읽은 것이 이와 같아야 한다)
        /// </summary>
        private static readonly string[] Expected =
        {
            "name 시험강 code=10 fc=GRFW pfc=GR",
            "desc 시험 수계\n둘째 줄",
            "time start=2024-07-10 00:00 unit=60 total=3 pre=1,1,0 jnk=9 ncmtype=2 read=3",
            "xt 0 1.5 3.25",
            "dxm 1500 1750",
            "fkec 0.1 0.2",
            "up 상류 wl=10.5 q=100 min=50 f=+C1I -S2O v=150 200 300.25",
            "lateral 2 지천A wl=11 q=10 f=+C3O v=15 20 30.5",
            "down 하류 wl=5 q=300 type=Forecast off=0.25 v=6 6.5 6.2",
            "section S1 elm=12 q=100 hs=12 15 bs=20 40 bss=0 1",
            "section S2 elm=11 q=110 hs=11 14.5 bs=22 44 bss=0 2",
            "section S3 elm=10 q=120 hs=10 14 bs=24 48 bss=0 3",
            "ncs=2",
            "ncm 3 cm=0.03 0.035 yqcm=10 12",
            "real S1 plan=16.5 hs=15 12 15.5 bs=0 10 20",
            "real S2 plan=0 hs=14 11 bs=0 30",
            "real S3 plan=15 hs=14 10 10.5 14.2 bs=0 5 15 25",
            "point 2 가람교 10.5 13 14 15.5 1001",
        };

        /// <summary>
        /// Builds a fresh substitute drive and lays out the fixed folder tree that the child reads.
        /// The river files go under GUI\수리모형, and the run options go in WRKSPACE as GRMF.OPT, named
        /// from the parent file code GR. The options supply total hours 3 and time unit 60, which
        /// `Expected` shows as total=3 unit=60.
        /// </summary>
        private static string Drive()
        {
            string drive = EngineDrive.NewDrive();
            string folder = Path.Combine(drive, "COSFIM", "GUI", "수리모형");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "FLDWAV.SPEC"), Spec);
            File.WriteAllText(Path.Combine(folder, "GRFW.FWI"), Fwi);
            File.WriteAllText(Path.Combine(folder, "GRFW.FWT"), Fwt);
            File.WriteAllText(Path.Combine(folder, "GRFW.FWV"), Fwv);
            File.WriteAllText(Path.Combine(drive, "COSFIM", "WRKSPACE", "GRMF.OPT"), Opt);
            return drive;
        }

        /// <summary>
        /// Returns the lines after the exact marker `start`, up to the next line that begins with
        /// "==". `Print` ends each summary with "==", so this yields one summary. A missing marker
        /// fails with the whole output in the message, which helps in reading a broken child run.
        /// </summary>
        private static string[] Block(string[] lines, string start)
        {
            int index = Array.IndexOf(lines, start);
            Assert.True(index >= 0, "no " + start + " in:\n" + string.Join("\n", lines));
            return lines.Skip(index + 1).TakeWhile(l => !l.StartsWith("==", StringComparison.Ordinal)).ToArray();
        }

        [Fact]
        public void RiverSystemIsReadWrittenAndReadAgainEqual()
        {
            // All three commands run in one child process, so `save` writes from the set that
            // `read` loaded, and `reread` reads the files that `save` just wrote.
            string drive = Drive();
            // `Block` output has its escaped "\n" turned back into real line breaks, so that the
            // description line matches the two-line desc entry in `Expected`.
            string[] lines = EngineDrive.Run(typeof(FldwavChild), drive, "read", "save", "reread");

            // 손으로 쓴 파일을 읽은 값
            Assert.Equal(Expected, Block(lines, "== read").Select(l => l.Replace("\\n", "\n")).ToArray());
            // River.ToString/SaveFWT/SaveFWV 가 쓴 파일을 새 RiverSet 이 다시 읽은 값
            Assert.Equal(Expected, Block(lines, "== reread").Select(l => l.Replace("\\n", "\n")).ToArray());
            // 다시 읽은 수계가 같은 FWI, FWT, FWV 를 쓴다.
            Assert.Equal("same fwi=True fwt=True fwv=True", EngineDrive.Line(lines, "same "));

            // 쓴 FWI 는 예비 구간을 더한 TEH 와 예비 값(초기 유량에서 첫 값으로)을 갖는다.
            string written = File.ReadAllText(Path.Combine(drive, "COSFIM", "WRKSPACE", "GRFW.FWI"));
            // Carriage returns are stripped before splitting, so the comparisons below work
            // whichever line ending the writer used.
            string[] fwi = written.Replace("\r", "").Split('\n');
            Assert.Equal("시험강", fwi[0]);
            // Two lines after DESC is the row of numbers under the NU/TEH header, and item 1 is
            // TEH. It must be 5: 3 total hours plus the preliminary steps 1 + 1 + 0.
            Assert.Equal("5", fwi[Array.IndexOf(fwi, "DESC") + 2].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]);
            // 예비 값 (FirstTime 1 단계는 초기 유량 10, SecondTime 1 단계는 10 에서 첫 값 15 로 오르기 시작) 뒤에 줄을 바꾼다.
            int lateral = Array.IndexOf(fwi, "Lateral Stream Boundary Condition");
            // The input file had 0.00 0.00 as preliminary values; the writer regenerates them from
            // the lateral initial flow of 10 in `Fwt`. That gives one FirstTime step at 10 and one
            // SecondTime step that still starts at 10, followed by a line break.
            Assert.Equal("      10.00      10.00", fwi[lateral + 1]);
            // The three real lateral values keep their own line after the preliminary ones;
            // `Series` printed the same values, without the preliminary two, as v=15 20 30.5.
            Assert.Equal("      15.00      20.00      30.50", fwi[lateral + 2]);
            // If the header line is missing, `IndexOf` gives -1 and the lookup throws, so this
            // fails either way when the gauge block is not written.
            Assert.Equal("NGS       STNAME", fwi[Array.IndexOf(fwi, "NGS       STNAME")]);
            Assert.Equal("  2       가람교", fwi[Array.IndexOf(fwi, "NGS       STNAME") + 1]);
            Assert.Contains("END OF DATA", fwi);
            // `save` overwrote the hand-written FWT in the fixed folder, so this reads the
            // writer's output. The checks confirm that the formula text and the key-point count
            // header survive.
            string fwt = File.ReadAllText(Path.Combine(drive, "COSFIM", "GUI", "수리모형", "GRFW.FWT"));
            Assert.Contains("+C1I -S2O", fwt);
            Assert.Contains("#주요지점 : 1", fwt);
        }

        [Fact]
        public void RiverReadsResultsAndAreaFormShowsTheMap()
        {
            // Result files are written into WRKSPACE after `Drive` and before the child starts,
            // because the `result` command reads them from there.
            string drive = Drive();
            string work = Path.Combine(drive, "COSFIM", "WRKSPACE");
            // 예비 2 단계 뒤의 3 단계, 단면 3 개
            string head = "FLDWAV WATER SURFACE ELEVATION (EL.m)\n TIME      SEC1       SEC2       SEC3\n-----------------------------------\n";
            // Five time rows with three section columns; rows 0 and 1 stand for the two
            // preliminary steps and must be skipped. The row 0.135E+02 checks exponent parsing
            // (13.5). The TRAILER row after the blank line must not be read.
            File.WriteAllText(Path.Combine(work, "GRFW.OWL"), head +
                "   0.0   1.0 1.0 1.0\n   1.0   2.0 2.0 2.0\n   2.0   12.5 11.25 10.5\n   3.0   13.0 12.0 11.0\n   4.0   0.135E+02 12.5 11.75\n\nTRAILER 9 9 9\n");
            File.WriteAllText(Path.Combine(work, "GRFW.OQT"), head +
                "0 0 0 0\n1 0 0 0\n2 100 110 120\n3 150 160 170\n4 200 210 220\n");
            File.WriteAllText(Path.Combine(work, "GRFW.OVT"), head +
                "0 0 0 0\n1 0 0 0\n2 1.1 1.2 1.3\n3 1.4 1.5 1.6\n4 1.7 1.8 1.9\n");

            // `read` comes first because `result` uses the river that `read` loaded. `area` needs
            // no river.
            string[] lines = EngineDrive.Run(typeof(FldwavChild), drive, "read", "result", "area");

            // Only rows at times 2, 3 and 4 appear, so exactly two preliminary rows were dropped.
            // The time column is not among the cells, and 0.135E+02 prints as 13.5.
            Assert.Equal("OWL 12.5,11.25,10.5|13,12,11|13.5,12.5,11.75", EngineDrive.Line(lines, "OWL "));
            Assert.Equal("OQT 100,110,120|150,160,170|200,210,220", EngineDrive.Line(lines, "OQT "));
            Assert.Equal("OVT 1.1,1.2,1.3|1.4,1.5,1.6|1.7,1.8,1.9", EngineDrive.Line(lines, "OVT "));
            // 설치 트리에는 GR.png 만 있다 (서버에서 받는 이름은 GR.jpg).
            Assert.StartsWith("area 유역도 - GR image=", EngineDrive.Line(lines, "area "));
            // The image is loaded from the install tree, so this fails if no picture was found for
            // code GR.
            Assert.NotEqual("area 유역도 - GR image=none", EngineDrive.Line(lines, "area "));
        }

        [Fact]
        public void OutReaderAndRepReaderReadTheEngineLayouts()
        {
            // This test reads files directly in the test process, because `OutReader` and
            // `RepReader` take explicit paths rather than the fixed drive.
            string folder = TestPaths.NewTempFolder();
            string owl = Path.Combine(folder, "A.OWL");
            File.WriteAllText(owl,
                "  FLDWAV  OUTPUT\n TIME    1    2\n -------------------------\n" +
                "  0.0  1.0  1.5\n  1.0  2.0  2.5\n  2.0  0.1234E+02  -3.5\n\n  9.0  9.0  9.0\n");

            // With a skip count of 1, the reader drops the first data row (time 0.0). It stops at
            // the blank line, so the row 9.0 after the blank is never read: 2 rows remain.
            OutReader skip = new OutReader(owl, 1);
            Assert.Equal(2, skip.Data.Count);
            // Cells exclude the time column: the row at time 1.0 yields 2.0 and 2.5.
            Assert.Equal(new[] { 2.0, 2.5 }, FldwavChild.Cells(skip.Data[0]));
            Assert.Equal(new[] { 12.34, -3.5 }, FldwavChild.Cells(skip.Data[1]));
            // Without a skip count, all three rows before the blank line are read, starting at
            // time 0.0.
            OutReader all = new OutReader(owl);
            Assert.Equal(3, all.Data.Count);
            Assert.Equal(new[] { 1.0, 1.5 }, FldwavChild.Cells(all.Data[0]));

            string rep = Path.Combine(folder, "A.REP");
            // Summary layout: a title, a blank line, a column header and a dashed line, then rows.
            // Rows may be split by blank lines, and section numbers may carry a # or * mark. A
            // second dashed line closes the table, and the row after it must be ignored.
            File.WriteAllText(rep,
                "  FLDWAV SUMMARY\n\n RVR SEC LOCATION BOTTOM TIME MAXWSEL TIME MAXFLOW MAXVEL\n" +
                " ----------------------------------------------------------\n" +
                "   1   1   0.000   10.20   14.0   15.60   13.0   1200.5   2.31\n\n" +
                "   1   2#  1.500    9.80   15.0   14.90   14.0   1180.0   2.05\n" +
                "   1   3*  3.250    9.10   16.5   14.20   15.0   1175.25  1.98\n" +
                " ----------------------------------------------------------\n" +
                "   1   4   4.000    8.00    1.0    1.00    1.0      1.0   1.00\n");
            // The reader is indexed by section number, not by position: `reader[1]` is the row
            // whose SEC is 1.
            RepReader reader = new RepReader(rep);
            RepData first = reader[1];
            Assert.Equal(1, first.RVR);
            Assert.False(first.ISSharp);
            Assert.Equal(0.0, first.LOCATION);
            Assert.Equal(10.2, first.BOTTOM);
            Assert.Equal(14.0, first.TIME_MAX_WSEL);
            Assert.Equal(15.6, first.MAXWSEL);
            Assert.Equal(13.0, first.TIME_MAX_FLOW);
            Assert.Equal(1200.5, first.MAXFLOW);
            Assert.Equal(2.31, first.MAXVEL);
            // The # after section 2 sets `ISSharp`. Section 1 has no mark and reads false; the *
            // on section 3 is not checked here.
            Assert.True(reader[2].ISSharp);
            Assert.Equal(14.9, reader[2].MAXWSEL);
            Assert.Equal(3.25, reader[3].LOCATION);
            Assert.Equal(1175.25, reader[3].MAXFLOW);
            // 두 번째 줄선 뒤는 읽지 않는다.
            Assert.Throws<ArgumentException>(() => reader[4]);
        }

        [Fact]
        public void DataConvertsHec2IntoFwvThatFldwavReadsBack()
        {
            // The converter output is saved to a temporary folder and parsed with `RealSectionSet`
            // to prove it is valid FWV text.
            string folder = TestPaths.NewTempFolder();
            string hec = Path.Combine(folder, "TEST.HEC");
            // Two HEC-2 sections: each X1 gives a name and a point count, and GR lines hold
            // (elevation, station) pairs. A1 has 3 points on one GR line; A2 has 4 points split
            // across two GR lines, so the converter must join the lines to reach the count.
            File.WriteAllText(hec,
                "T1 시험 하천 단면\n" +
                "X1 A1          3\n" +
                "GR   15.0    0.0   12.0   10.0   15.5   20.0\n" +
                "X1 A2          4\n" +
                "GR   14.0    0.0   10.0    5.0\n" +
                "GR   10.5   15.0   14.2   25.0\n");

            string[] output;
            using (Form1 form = new Form1())
            {
                // The form is shown and events are pumped so that its controls and menu exist
                // before the test uses them.
                form.Show();
                Application.DoEvents();
                // 열기(MenuItem3)가 하는 대로 파일 내용을 위 상자에 넣고, 변환(F5) 메뉴를 누른다.
                RichTextBox input = (RichTextBox)form.Controls["RichTextBox1"];
                RichTextBox result = (RichTextBox)form.Controls["RichTextBox2"];
                input.Text = ((DRARODOR.TextStreamReader)DRARODOR.IO.StreamReader.Open(hec)).Read();
                // The menu text is checked before the click, so that a reordered menu fails here
                // rather than clicking some other command.
                Assert.Equal("변환(&C)", form.Menu.MenuItems[1].Text);
                form.Menu.MenuItems[1].PerformClick();
                // The result is read before the form closes, while the text box still exists.
                output = result.Lines;
                form.Close();
            }

            // 저장(MenuItem4)이 하는 대로 보이는 줄을 FWV 로 쓴다.
            string fwv = Path.Combine(folder, "TEST.FWV");
            ((DRARODOR.TextStreamWriter)DRARODOR.IO.StreamWriter.Open(fwv)).WriteLines(output);

            // `Parse` is handed every line of the written file; the two zero arguments are passed
            // as they stand.
            RealSectionSet set = new RealSectionSet(0, 0);
            set.Parse(DRARODOR.IO.StreamReader.Open(fwv).ReadLines());
            Assert.Equal(2, set.Count);
            Assert.Equal("A1", set[0].Name);
            // HEC-2 has no plan level, so the converted section reads back a plan water level of
            // 0.
            Assert.Equal(0.0, set[0].PlanWL);
            Assert.Equal(new[] { 15.0, 12.0, 15.5 }, set[0].HS);
            Assert.Equal(new[] { 0.0, 10.0, 20.0 }, set[0].BS);
            Assert.Equal("A2", set[1].Name);
            Assert.Equal(new[] { 14.0, 10.0, 10.5, 14.2 }, set[1].HS);
            Assert.Equal(new[] { 0.0, 5.0, 15.0, 25.0 }, set[1].BS);
            // For A2, the minimum bottom is the lowest elevation among 14, 10, 10.5 and 14.2,
            // which is 10.
            Assert.Equal(10.0, set[1].MinimumBottom);
        }

        [Fact]
        public void ConfigFormEditsTheWarmUpOfTheRiver()
        {
            // The river is built in memory, so this test needs no files or substitute drive.
            River river = new River("시험강", 10, null, "GR", "GRFW", 3, 0, 0);
            river.FirstTime = 1;
            river.SecondTime = 2;
            river.ThirdTime = 3;

            using (FLDWAV.Forms.ConfigForm form = new FLDWAV.Forms.ConfigForm())
            {
                form.Show();
                Application.DoEvents();
                // Assigning to the form indexer loads the river's three preliminary-step counts
                // into the numeric boxes, which appear in form order 1, 2, 3.
                form[0] = river;
                NumericUpDown[] numbers = form.Controls.OfType<NumericUpDown>().ToArray();
                Assert.Equal(new[] { 1m, 2m, 3m }, numbers.Select(n => n.Value).ToArray());

                numbers[0].Value = 4;
                numbers[1].Value = 5;
                numbers[2].Value = 6;
                // Clicking 적용 writes the box values back into the river object. The test then
                // checks the river, not the form.
                form.Controls.OfType<Button>().First(b => b.Text == "적용").PerformClick();
                Application.DoEvents();
                form.Close();
            }

            Assert.Equal(4, river.FirstTime);
            Assert.Equal(5, river.SecondTime);
            Assert.Equal(6, river.ThirdTime);
            // `PreTime` is the sum of the three preliminary counts, 4 + 5 + 6 = 15. This matches
            // the 1 + 1 + 0 = 2 steps counted in `Fwi`.
            Assert.Equal(15, river.PreTime);
        }
    }

    /// <summary>
    /// 드라이브 대체본 아래에서 도는 수리모형 검사 프로그램. 명령을 차례로 수행하고 결과를 한 줄씩 출력한다.
    /// </summary>
    public static class FldwavChild
    {
        /// <summary>
        /// These paths point inside the tree that `Drive` built, because the child runs under that
        /// substitute drive. The root test data therefore stays untouched.
        /// </summary>
        private const string Folder = @"C:\COSFIM\GUI\수리모형\";
        private const string Work = @"C:\COSFIM\WRKSPACE\";

        /// <summary>
        /// Holds the set loaded by `read`. `save` and `result` index into it, so they throw if
        /// `read` has not run first in the same process.
        /// </summary>
        private static RiverSet set;

        /// <summary>
        /// Formats a number with invariant round-trip output, so 1.5 prints as 1.5, 0.00 as 0 and
        /// 300.25 as 300.25. This makes the output independent of the child's culture settings.
        /// </summary>
        private static string N(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private static string Values(IEnumerable<double> values)
        {
            return string.Join(" ", values.Select(N));
        }

        /// <summary>
        /// Prints a boundary series through its indexer from 0 to `Count`. In `Expected`, these
        /// values leave out the two preliminary values found in the input file.
        /// </summary>
        private static string Series(IStream stream)
        {
            return Values(Enumerable.Range(0, stream.Count).Select(i => stream[i]));
        }

        /// <summary>
        /// 결과 한 행의 값들
        /// </summary>
        public static double[] Cells(DRARODOR.COSFIM.DataRow row)
        {
            // Copies every cell of a result row by index. The test asserts that these cells
            // exclude the time column.
            return Enumerable.Range(0, row.Count).Select(i => row[i]).ToArray();
        }

        private static string Rows(DRARODOR.COSFIM.Data data)
        {
            // Rows are joined with "|" and cells with ",", so three rows of three sections give a
            // string like "1,2,3|4,5,6|7,8,9".
            return string.Join("|", Enumerable.Range(0, data.Count).Select(i => string.Join(",", Cells(data[i]).Select(N))));
        }

        /// <summary>
        /// 수계의 값을 한 줄씩 찍는다 (줄바꿈은 \n 으로).
        /// </summary>
        private static void Print(River river)
        {
            // Each line starts with a key word that matches an `Expected` entry, and the field
            // order is fixed. Reordering these writes breaks both the read and reread comparisons.
            Console.WriteLine("name {0} code={1} fc={2} pfc={3}", river.Name, river.Code, river.FileCode, river.ParentFileCode);
            // Line breaks in the description are escaped to a literal \n, so the text stays on one
            // output line for `Block`; the test turns them back before comparing.
            Console.WriteLine("desc " + river.Description.Replace("\r", "").Replace("\n", "\\n"));
            Console.WriteLine("time start={0:yyyy-MM-dd HH:mm} unit={1} total={2} pre={3},{4},{5} jnk={6} ncmtype={7} read={8}",
                river.Start, river.TimeUnit, river.TotalHour, river.FirstTime, river.SecondTime, river.ThirdTime, river.JNK, river.NCMType, river.ReadDataCount);
            Console.WriteLine("xt " + Values(Enumerable.Range(0, river.XT.Count).Select(i => river.XT[i])));
            Console.WriteLine("dxm " + Values(Enumerable.Range(0, river.DXM.Count).Select(i => river.DXM[i])));
            Console.WriteLine("fkec " + Values(Enumerable.Range(0, river.FKEK.Count).Select(i => river.FKEK[i])));
            IPrimitiveStream up = river.StreamSet.UpStream;
            Console.WriteLine("up {0} wl={1} q={2} min={3} f={4} v={5}", up.Name, N(up.WaterLevel), N(up.Flux),
                N(((IUpStream)up).MinValue), up.FormularCollection, Series(up));
            foreach (IPrimitiveStream s in river.StreamSet.Streams)
                Console.WriteLine("lateral {0} {1} wl={2} q={3} f={4} v={5}", s.Number, s.Name, N(s.WaterLevel), N(s.Flux), s.FormularCollection, Series(s));
            IDownStream down = river.StreamSet.DownStream;
            Console.WriteLine("down {0} wl={1} q={2} type={3} off={4} v={5}", down.Name, N(down.WaterLevel), N(down.Flux),
                down.DownStreamType, N(down.WaterLeveloffset), Series(down));
            for (int i = 0; i < river.SectionSet.Count; i++)
            {
                IModelSection m = river.SectionSet[i];
                Console.WriteLine("section {0} elm={1} q={2} hs={3} bs={4} bss={5}", m.Name, N(m.Elm), N(m.Flux), Values(m.HS), Values(m.BS), Values(m.BSS));
            }
            // Prints `ArrayCount`, not `Count`: it is 2 for three sections, matching NCS in `Fwi`.
            Console.WriteLine("ncs=" + river.SectionSet.ArrayCount);
            foreach (INCM ncm in river.NCMSet.Ncms)
                Console.WriteLine("ncm {0} cm={1} yqcm={2}", string.Join(" ", river.NCMSet.Numbers), Values(ncm.CM), Values(ncm.YQCM));
            for (int i = 0; i < river.RealSectionSet.Count; i++)
            {
                IRealSection r = river.RealSectionSet[i];
                Console.WriteLine("real {0} plan={1} hs={2} bs={3}", r.Name, N(r.PlanWL), Values(r.HS), Values(r.BS));
            }
            foreach (PrimaryPoint p in river.PrimaryPointList)
                Console.WriteLine("point {0} {1} {2} {3} {4} {5} {6}", p.SectionNumber, p.Name, N(p.WaterSurfaceElevation),
                    N(p.WarningElevation), N(p.AlramElevation), N(p.PlanElevation), p.PeltenexWLStation);
            // End marker that `Block` stops at; without it, one summary would run into the next
            // output line.
            Console.WriteLine("==");
        }

        public static int Main(string[] args)
        {
            // UTF-8 without a byte-order mark keeps the Korean names readable by the parent
            // process and keeps a marker out of the first line.
            Console.OutputEncoding = new UTF8Encoding(false);
            string fwi = null, fwt = null, fwv = null;
            foreach (string command in args)
            {
                switch (command)
                {
                    case "read":
                        // 프로그램이 시작할 때처럼 SPEC 으로 수계를 만들고 FWI/FWT/FWV 와 MF.OPT 를 읽는다.
                        set = new RiverSet();
                        // `InitRead` loads the first river's FWI, FWT, FWV and the options file
                        // from the fixed paths, in the way the program does when it starts.
                        set[0].InitRead();
                        Console.WriteLine("== read");
                        Print(set[0]);
                        break;
                    case "save":
                        {
                            // 입력 파일 저장(FWI), 경계조건 저장(FWT), 실측 단면 저장(FWV)
                            River river = set[0];
                            // The FWI text comes from `ToString` and is saved in WRKSPACE. The FWT
                            // and FWV overwrite the fixed-folder files, and all three texts are
                            // kept for the sameness check in `reread`.
                            fwi = river.ToString();
                            File.WriteAllText(Work + "GRFW.FWI", fwi);
                            river.SaveFWT(Folder + "GRFW.FWT");
                            river.SaveFWV(Folder + "GRFW.FWV");
                            fwt = File.ReadAllText(Folder + "GRFW.FWT");
                            fwv = File.ReadAllText(Folder + "GRFW.FWV");
                        }
                        break;
                    case "reread":
                        {
                            // 최종수행 읽기처럼 쓴 FWI 를 새 수계 목록으로 읽는다 (FWT, FWV 는 고정 경로에서).
                            RiverSet again = new RiverSet();
                            // `ReadRiver` returns the index of the river it read, and that index
                            // is used instead of assuming 0.
                            int index = again.ReadRiver(Work + "GRFW.FWI");
                            River river = again[index];
                            Console.WriteLine("== reread");
                            Print(river);
                            string fwi2 = river.ToString();
                            // The second pair is written under new names in WRKSPACE, so the files
                            // from `save` in the fixed folder stay available for comparison.
                            river.SaveFWT(Work + "GRFW2.FWT");
                            river.SaveFWV(Work + "GRFW2.FWV");
                            // Each flag is true only when the text from this second writing
                            // matches the first writing character for character.
                            Console.WriteLine("same fwi={0} fwt={1} fwv={2}", fwi2 == fwi,
                                File.ReadAllText(Work + "GRFW2.FWT") == fwt, File.ReadAllText(Work + "GRFW2.FWV") == fwv);
                        }
                        break;
                    case "result":
                        {
                            River river = set[0];
                            // `ReadResult` fills the OWL, OQT and OVT data from the WRKSPACE files
                            // that the test wrote before starting the child.
                            river.ReadResult();
                            Console.WriteLine("OWL " + Rows(river.OWLData));
                            Console.WriteLine("OQT " + Rows(river.OQTData));
                            Console.WriteLine("OVT " + Rows(river.OVTData));
                        }
                        break;
                    case "area":
                        using (FLDWAV.Forms.AreaForm form = new FLDWAV.Forms.AreaForm())
                        {
                            // Setting the file code is enough to update the title and picture
                            // before they are read back; the form is never shown.
                            form.FileCode = "GR";
                            PictureBox box = form.Controls.OfType<PictureBox>().Single();
                            Console.WriteLine("area {0} image={1}", form.Text,
                                box.Image == null ? "none" : box.Image.Width + "x" + box.Image.Height);
                        }
                        break;
                    default:
                        // An unknown command ends the run with an exception, so a misspelled
                        // command fails loudly instead of being skipped.
                        throw new ArgumentException(command);
                }
            }
            return 0;
        }
    }
}
