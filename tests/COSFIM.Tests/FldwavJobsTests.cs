/*
 * Runs the river-model work end to end in child processes started by EngineDrive.Run on a fresh
 * drive. Each child command prints one tagged line, and the tests pick those lines out with
 * EngineDrive.Line and compare them with files the stub engine wrote, or with expected text.
 * FldwavJobsChild keeps its RiverSet in a static field, so "start" has to come before "refresh",
 * "run", "editors" and "weirs". FldwavFilesChild queues user-like steps through MainWindowChild:
 * each step returns false while its window is not ready, and true once it has acted. Commands it
 * does not handle go to AdminJobsChild.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FLDWAV.Data;
using Xunit;
using static COSFIM.Tests.MainWindowChild;

namespace COSFIM.Tests
{
    /// <summary>
    /// 설치 트리의 수리모형 수계(시범강, SHFW)로 수리모형의 일을 처음부터 해 본다: 수계를 읽고, 수문모형 결과로 경계자료를
    /// 갱신하고, 엔진 대체본(stubs/fldwav, C:\COSFIM\BIN\FLDWAV.EXE)을 FLDWAV.Process 로 돌려 결과를 읽는다.
    /// </summary>
    public class FldwavJobsTests : IClassFixture<WebServiceFixture>
    {
        /// <summary>
        /// The fixture's SystemFolder supplies the ServerInfo.txt that points a child at the test
        /// web service.
        /// </summary>
        private readonly WebServiceFixture fixture;

        public FldwavJobsTests(WebServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// 새 드라이브에 엔진 대체본을 BIN\FLDWAV.EXE 로 둔다 (run.sh 의 drive 처럼).
        /// </summary>
        private static string Drive()
        {
            // The stub engine is copied to COSFIM\BIN\FLDWAV.EXE under the new drive. chmod marks
            // it executable so the child can start it on the host.
            string drive = EngineDrive.NewDrive();
            string engine = Path.Combine(drive, "COSFIM", "BIN", "FLDWAV.EXE");
            File.Copy(Path.Combine(TestPaths.Root, "bin", "FldwavEngine.exe"), engine);
            EngineDrive.Exec("chmod", "+x " + EngineDrive.Quote(engine), null, 0);
            return drive;
        }

        /// <summary>
        /// 엔진이 쓴 결과 파일의 값들 (줄선 다음 예비 단계를 건너뛴 행들)
        /// </summary>
        private static string FileRows(string path, int skip)
        {
            // FileRows turns an engine output file into the same text that FldwavJobsChild prints
            // for the data it read back.
            string[] lines = File.ReadAllLines(path);
            // The first line containing the dash rule marks the start of the table. If there is
            // none, FindIndex gives -1 and the skip then counts from the first line.
            int dash = Array.FindIndex(lines, l => l.Contains("-----------"));
            return string.Join("|", lines.Skip(dash + 1 + skip).TakeWhile(l => l.Trim().Length > 0).Select(l =>
                string.Join(",", l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1)
                    .Select(t => double.Parse(t, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture)))));
        }

        [Fact]
        public void ShippedRiverRunsTheEngineAndReadsWhatItWrote()
        {
            string drive = Drive();
            // "start" builds the river, "cosfim" runs the rainfall-runoff model whose results
            // "refresh" reads, and "run" runs the engine and reads its results.
            string[] lines = EngineDrive.Run(typeof(FldwavJobsChild), drive, "start", "cosfim", "refresh", "run");

            Assert.Equal("river 시범강 SHFW pfc=SH sections=5 weirs=1 points=1 pre=6 read=48 start=2024-07-10 00:00",
                EngineDrive.Line(lines, "river "));
            // 상류단은 수문모형의 1번 하도 유출량 (+C1O), 하류단은 SHFW.TID 의 식으로 갱신된다.
            string chann = File.ReadAllText(Path.Combine(drive, "COSFIM", "WRKSPACE", "SHCHANN1.OU"));
            // The channel row with this leading key is located, and its fourth token (index 3)
            // must equal the child's UpStream[20] after refresh.
            string row20 = chann.Split('\n').First(l => l.StartsWith(" 07102000", StringComparison.Ordinal));
            Assert.Equal("refresh up20=" + double.Parse(row20.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[3],
                CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture), EngineDrive.Line(lines, "refresh "));
            Assert.Equal("run exit=0", EngineDrive.Line(lines, "run "));

            // 그래프가 그리는 값(River.OWLData/OQTData/OVTData)은 엔진이 쓴 파일의 예비 구간 뒤 48 행이다.
            string work = Path.Combine(drive, "COSFIM", "WRKSPACE");
            // Skipping 6 rows matches pre=6 in the river line, and the 48 remaining rows match
            // read=48.
            Assert.Equal("OWL " + FileRows(Path.Combine(work, "SHFW.OWL"), 6), EngineDrive.Line(lines, "OWL "));
            Assert.Equal("OQT " + FileRows(Path.Combine(work, "SHFW.OQT"), 6), EngineDrive.Line(lines, "OQT "));
            Assert.Equal("OVT " + FileRows(Path.Combine(work, "SHFW.OVT"), 6), EngineDrive.Line(lines, "OVT "));
            Assert.Equal(48, EngineDrive.Line(lines, "OWL ").Split('|').Length);
            // 입력 FWI 는 수행 전에 River.ToString 으로 쓰이고, FLDWAV.OPT 의 둘째 줄이 그 이름이다.
            Assert.Equal("SHFW.FWI", File.ReadAllLines(Path.Combine(work, "FLDWAV.OPT"))[1]);
            Assert.True(File.Exists(Path.Combine(work, "SHFW.FWO")) && File.Exists(Path.Combine(work, "SHFW.OCP")));
            // REP 의 최대 유량은 OQT 의 최댓값이다 (AnalysisForm 이 읽는 값).
            string[] max = EngineDrive.Line(lines, "maxq ").Split(' ');
            // The line is "maxq file A B": index 2 is the REP file's MAXFLOW for entry 5, and
            // index 3 is the largest OQT column-4 value rounded to one decimal.
            Assert.Equal(max[2], max[3]);
        }

        [Fact]
        public void EditorsEditsReachTheFilesAndWeirStatesReadBack()
        {
            string drive = Drive();
            // "editors" and "weirs" both work on the river that "start" read, so "start" comes
            // first.
            string[] lines = EngineDrive.Run(typeof(FldwavJobsChild), drive, "start", "editors", "weirs");

            // 단면 창의 초기수위, 수중보 창의 고정보 월류폭(SPL), 주요지점 창의 주의보 수위가 FWI 와 FWT 에 쓰인다.
            Assert.Equal("elm  0 21.500 60.000 0", EngineDrive.Line(lines, "elm "));
            // 단면 이름 칸을 비우면 이름이 빈 글이 된다.
            Assert.Equal("cleared ''", EngineDrive.Line(lines, "cleared "));
            // The SPL row is the third line after the weir's name in the FWI. The edited cell, 40,
            // appears there as -20.
            Assert.Equal("spl           0          0        -20          0          0          0", EngineDrive.Line(lines, "spl "));
            Assert.Equal("point 5           시범교         16.8          19.7      20.5    22        1000", EngineDrive.Line(lines, "point "));
            // 경계조건 창의 콤보에서 고른 항목이 식에 들어간다 (지천 +S2O → -C2I).
            Assert.Equal("formula -C2I", EngineDrive.Line(lines, "formula "));
            // 닫힌 보(24)도 자료 묶음을 쓰므로 다시 읽을 수 있고, 열린 보(29)의 SPL 은 저장과 읽기를 거듭해도 그대로다.
            Assert.Equal("closed Close lad=3 spl=40 file=24", EngineDrive.Line(lines, "closed "));
            Assert.Equal("open Open lad=3 spl=40 file=29", EngineDrive.Line(lines, "open "));
        }

        [Fact]
        public void AFileUploadedIntoTheListIsDeletedFromItAndFromTheServer()
        {
            string drive = Drive();
            // The copied ServerInfo.txt makes the child's login and file list talk to the
            // fixture's server.
            File.Copy(fixture.SystemFolder + "ServerInfo.txt", Path.Combine(drive, "COSFIM", "GUI", "SYSTEMFILE", "ServerInfo.txt"), true);
            // 수리모형은 수문모형 결과에서 경계자료를 읽으므로 run.sh 처럼 먼저 수문모형을 돌린다.
            EngineDrive.Run(typeof(FldwavJobsChild), drive, "cosfim");
            // The "box ok" and "box yes" pairs answer the message boxes raised by the upload and
            // by the delete confirmation, in that order.
            string[] lines = EngineDrive.Run(typeof(FldwavFilesChild), drive,
                "ws-login", "admin", "admin", "files", "files-upload", "box", "ok", "files-delete", "box", "yes", "files-list");

            // Substring(9) removes the "searched " prefix, which is nine characters long.
            string searched = EngineDrive.Line(lines, "searched ").Substring(9);
            Assert.NotEqual("", searched);
            Assert.Equal("box 파일의 업로드를 완료 했습니다.", lines.First(l => l.StartsWith("box 파일", StringComparison.Ordinal)));
            // After the upload, the list shows the searched rows followed by the new MINE.TXT row
            // and its description.
            Assert.Equal("uploaded " + searched + ";MINE.TXT|내 파일", EngineDrive.Line(lines, "uploaded "));
            Assert.Equal("box 해당 데이터를 정말로 삭제 하시겠습니까?", EngineDrive.Line(lines, "box 해당"));
            // 지운 행은 목록에서 빠지고, 다시 검색해도 서버에 없다.
            Assert.Equal("deleted " + searched + " searched " + searched, EngineDrive.Line(lines, "deleted "));
        }
    }

    /// <summary>
    /// 수리모형 창을 단독 실행(FLDWAVForms.exe)처럼 시작해 도구 > 파일관리 를 사용자처럼 쓰는 자식 프로그램.
    /// 모르는 명령(ws-login, box 등)은 AdminJobsChild 에 넘긴다.
    /// </summary>
    public static class FldwavFilesChild
    {
        /// <summary>
        /// The main form is a ControlForm built with true, and each command goes through Add.
        /// </summary>
        public static int Main(string[] commands)
        {
            return MainWindowChild.Run(commands, Add, () => new FLDWAV.ControlForm(true));
        }

        /// <summary>
        /// The file list's sheet is the designer field sheet_List, fetched through
        /// AdminJobsChild.Sheet.
        /// </summary>
        private static FarPoint.Win.Spread.SheetView List(Form form)
        {
            return AdminJobsChild.Sheet(form, "sheet_List");
        }

        /// <summary>
        /// Add takes no arguments for any "files" command, so it returns i unchanged; other
        /// commands are passed on together with the index.
        /// </summary>
        private static int Add(string command, string[] commands, int i)
        {
            if (!command.StartsWith("files", StringComparison.Ordinal))
                return AdminJobsChild.Add(command, commands, i);
            // Only the plain "files" command opens the window through the Tools > File management
            // menu. Every "files" command then queues a step on that window.
            if (command == "files")
                MainWindowChild.Enqueue(() =>
                {
                    // Returning false leaves the step pending until the main window reports Ready.
                    if (!MainWindowChild.Ready()) return false;
                    // The menu click is posted through Later on the main form instead of being run
                    // inside this step.
                    MainWindowChild.Later(MainWindowChild.MainForm, MainWindowChild.Menu("도구(&T)", "파일관리").PerformClick);
                    return true;
                });
            MainWindowChild.Enqueue(() =>
            {
                Form form = MainWindowChild.Open("FileForm");
                // The step waits until the FileForm exists and is visible.
                if (form == null || !form.Visible) return false;
                // "files" sets the date picker and searches, then prints the rows the list shows.
                if (command == "files")
                {
                    ((DateTimePicker)Field(form, "dateTimePicker")).Value = new DateTime(2023, 1, 1);
                    ((Button)Field(form, "button_Search")).PerformClick();
                    Print("searched {0}", AdminJobsChild.Rows(List(form), 0, 2));
                }
                else if (command == "files-upload")
                {
                    // 제 파일을 GUI\수리모형 에 두고 올린다.
                    File.WriteAllText(FLDWAV.Forms.FileForm.FLDWAV_OPTION_PATH + "MINE.TXT", "내 파일");
                    ((TextBox)Field(form, "textBox_FilePath")).Text = "MINE.TXT";
                    ((TextBox)Field(form, "textBox_ETC")).Text = "내 파일";
                    // The save click is posted through Later. The "box ok" commands that follow
                    // answer the completion message it raises.
                    MainWindowChild.Later(form, ((Button)Field(form, "button_Save")).PerformClick);
                }
                else if (command == "files-delete")
                {
                    // 올려서 목록 끝에 더해진 행을 골라 지운다.
                    Print("uploaded {0}", AdminJobsChild.Rows(List(form), 0, 2));
                    // The uploaded row is the last one, so the click goes to row RowCount - 1,
                    // column 0, before Delete is posted.
                    AdminJobsChild.ClickCell(form, "sheet_List", List(form).RowCount - 1, 0, false);
                    MainWindowChild.Later(form, ((Button)Field(form, "button_Delete")).PerformClick);
                }
                else
                {
                    // This branch is "files-list". The rows are captured before the search, the
                    // description filter is cleared, the list is searched again, and both results
                    // are printed on one line.
                    string rows = AdminJobsChild.Rows(List(form), 0, 2);
                    ((TextBox)Field(form, "textBox_ETC")).Text = string.Empty;
                    ((Button)Field(form, "button_Search")).PerformClick();
                    Print("deleted {0} searched {1}", rows, AdminJobsChild.Rows(List(form), 0, 2));
                    // Application.Exit is posted through Later, which ends the child after this
                    // last step.
                    MainWindowChild.Later(MainWindowChild.MainForm, Application.Exit);
                }
                return true;
            });
            return i;
        }
    }

    /// <summary>
    /// 드라이브 대체본 아래에서 도는 수리모형 일 검사 프로그램. 명령을 차례로 수행하고 결과를 한 줄씩 출력한다.
    /// </summary>
    public static class FldwavJobsChild
    {
        /// <summary>
        /// The set is null until "start" runs, so any command that uses it before then throws a
        /// NullReferenceException.
        /// </summary>
        private static RiverSet set;

        /// <summary>
        /// N uses round-trip "R" formatting with the invariant culture, so 12.5 prints as "12.5" on
        /// every locale and matches FileRows.
        /// </summary>
        private static string N(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Cells in a row are joined with "," and rows with "|", the same shape that FileRows
        /// builds from the engine's file.
        /// </summary>
        private static string Rows(DRARODOR.COSFIM.Data data)
        {
            return string.Join("|", Enumerable.Range(0, data.Count).Select(i => string.Join(",", FldwavChild.Cells(data[i]).Select(N))));
        }

        /// <summary>
        /// 실행 파일을 인자 없이 돌려 종료 코드와 표준 오류의 첫 줄을 돌려준다.
        /// </summary>
        private static string Start(string path)
        {
            // Both streams are redirected so the child's console stays clean, and the error text
            // can be returned.
            ProcessStartInfo info = new ProcessStartInfo(path)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(info))
            {
                // Standard output is read to the end and discarded. Only standard error goes into
                // the result.
                process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                // The result is "exitcode firstErrorLine". When nothing is written to standard
                // error, Split gives one empty string, so a clean run reads "0 ".
                return process.ExitCode + " " + error.Split('\n')[0].TrimEnd('\r');
            }
        }

        /// <summary>
        /// 창의 시트 필드 (디자이너의 private 필드)
        /// </summary>
        private static DRARODOR.Component.Sheet Sheet(object form, string name)
        {
            // The designer field is private, so it is read with NonPublic | Instance reflection.
            // An unknown name leaves GetField null and throws here.
            return (DRARODOR.Component.Sheet)form.GetType().GetField(name,
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }

        public static int Main(string[] args)
        {
            // UTF-8 without a byte-order mark keeps the Korean names intact, and puts no mark
            // before the first printed line that the parent compares.
            Console.OutputEncoding = new UTF8Encoding(false);
            // Each argument is a single command with no parameters, run in order. An unknown
            // command throws ArgumentException.
            foreach (string command in args)
            {
                switch (command)
                {
                    case "start":
                        {
                            // 수리모형 창이 시작할 때처럼 SPEC 으로 수계를 만들고 FWI/FWT/FWV 와 MF.OPT 를 읽는다.
                            set = new RiverSet();
                            // The set's first river becomes the current river that every later
                            // command works on.
                            River river = set[0];
                            river.InitRead();
                            set.CurrentRiver = river;
                            Console.WriteLine("river {0} {1} pfc={2} sections={3} weirs={4} points={5} pre={6} read={7} start={8:yyyy-MM-dd HH:mm}",
                                river.Name, river.FileCode, river.ParentFileCode, river.SectionSet.Count, river.KRCHT.Count,
                                river.PrimaryPointList.Count, river.PreTime, river.ReadDataCount, river.Start);
                        }
                        break;
                    case "cosfim":
                        Console.WriteLine("cosfim exit=" + Start(@"C:\COSFIM\BIN\cosfim.exe"));
                        break;
                    case "refresh":
                        // 갱신: 수문모형 결과로 경계자료를 다시 계산한다.
                        set.CurrentRiver.RefreshStreamData();
                        // Index 20 of the upstream series is the value that the test compares with
                        // the fourth token of the matching SHCHANN1.OU row.
                        Console.WriteLine("refresh up20=" + N(set.CurrentRiver.StreamSet.UpStream[20]));
                        break;
                    case "run":
                        {
                            // 수행: RunModel 처럼 FLDWAV.Process 로 입력을 쓰고 엔진을 돌린 뒤 결과를 읽는다.
                            FLDWAV.Process process = new FLDWAV.Process(set);
                            process.Run();
                            process.WaitForExit();
                            Console.WriteLine("run exit=" + process.ExitCode);
                            River river = set.CurrentRiver;
                            river.ResultCacheClear();
                            river.ReadResult();
                            Console.WriteLine("OWL " + Rows(river.OWLData));
                            Console.WriteLine("OQT " + Rows(river.OQTData));
                            Console.WriteLine("OVT " + Rows(river.OVTData));
                            FLDWAV.IO.RepReader rep = new FLDWAV.IO.RepReader(@"C:\COSFIM\WRKSPACE\SHFW.REP");
                            // The maximum starts at 0, so when every flow is 0 or below it prints
                            // 0.
                            double max = 0;
                            // Column 4 of each OQT row holds the flow compared with REP entry 5.
                            // Rounding to one decimal lets the two texts match.
                            for (int i = 0; i < river.OQTData.Count; i++)
                                max = Math.Max(max, river.OQTData[i][4]);
                            Console.WriteLine("maxq file {0} {1}", N(rep[5].MAXFLOW), N(Math.Round(max, 1)));
                        }
                        break;
                    case "editors":
                        {
                            // 편집 창들에 값을 넣고 (셀 값을 넣으면 CellChanged 가 일어난다) 저장한 파일을 본다.
                            River river = set.CurrentRiver;
                            FLDWAV.Forms.SectionForm section = new FLDWAV.Forms.SectionForm();
                            // Assigning the river through the form's indexer binds its sheet to
                            // the river's sections before any cell is edited.
                            section[0] = river;
                            Sheet(section, "sheet").ActiveSheet.Cells[0, 2].Value = 21.5;
                            // A null name cell leaves the section name as an empty string, which
                            // prints as ''.
                            Sheet(section, "sheet").ActiveSheet.Cells[1, 0].Value = null;
                            Console.WriteLine("cleared '{0}'", ((ISection)river.SectionSet[1]).Name);
                            FLDWAV.Forms.KRCHTForm weir = new FLDWAV.Forms.KRCHTForm();
                            weir[0] = river;
                            Sheet(weir, "sheet_KRCHT").ActiveSheet.Cells[0, 8].Value = 40;
                            FLDWAV.Forms.PrimaryPointForm point = new FLDWAV.Forms.PrimaryPointForm();
                            point[0] = river;
                            Sheet(point, "sheet").ActiveSheet.Cells[0, 3].Value = 19.7;
                            // 경계조건 창의 지천 식: 콤보에서 부호 "-", 유역종류 "하도", 속성 "유입량" 을 고른다.
                            FLDWAV.Controls.BoundaryConditionEditor inner = new FLDWAV.Controls.BoundaryConditionEditor();
                            // The editor is bound to the first stream of the river's stream set
                            // through its IDataObject indexer.
                            inner[0] = (DRARODOR.Data.IDataObject)river.StreamSet.Streams[0];
                            // The sign, basin kind and property are set as the combo cells' text,
                            // in the same column order the user picks them.
                            Sheet(inner, "sheet").ActiveSheet.Cells[0, 0].Text = "-";
                            Sheet(inner, "sheet").ActiveSheet.Cells[0, 1].Text = "하도";
                            Sheet(inner, "sheet").ActiveSheet.Cells[0, 3].Text = "유입량";
                            // The FWI is written from River.ToString and the FWT through SaveFWT,
                            // and both are read back from disk, so the printed lines show what was
                            // actually saved.
                            File.WriteAllText(@"C:\COSFIM\WRKSPACE\SHFW.FWI", river.ToString());
                            river.SaveFWT(@"C:\COSFIM\GUI\수리모형\E.FWT");
                            string[] fwi = File.ReadAllLines(@"C:\COSFIM\WRKSPACE\SHFW.FWI");
                            // The initial-level row is the line right after the "SH-1" header. If
                            // the header were missing, IndexOf would give -1 and fwi[0] would
                            // print.
                            Console.WriteLine("elm " + fwi[Array.IndexOf(fwi, "SH-1") + 1]);
                            Console.WriteLine("spl " + fwi[Array.IndexOf(fwi, "다솜보") + 3]);
                            Console.WriteLine("point " + File.ReadAllLines(@"C:\COSFIM\GUI\수리모형\E.FWT").First(l => l.StartsWith("5 ", StringComparison.Ordinal)));
                            string[] fwt = File.ReadAllLines(@"C:\COSFIM\GUI\수리모형\E.FWT");
                            // The formula line is the fifth line after the first "#지천" header in
                            // the FWT.
                            Console.WriteLine("formula " + fwt[Array.FindIndex(fwt, l => l.StartsWith("#지천", StringComparison.Ordinal)) + 5]);
                        }
                        break;
                    case "weirs":
                        // 수중보 상태를 닫힘, 열림으로 바꿔 저장하고 다시 읽는다.
                        foreach (KRCHTState state in new[] { KRCHTState.Close, KRCHTState.Open })
                        {
                            // The weir is set closed and then open. For each state the FWI is
                            // written, its code is taken, and the river is read back from that
                            // same file.
                            set.CurrentRiver.KRCHT[0].State = state;
                            File.WriteAllText(@"C:\COSFIM\WRKSPACE\SHFW.FWI", set.CurrentRiver.ToString());
                            string[] fwi = File.ReadAllLines(@"C:\COSFIM\WRKSPACE\SHFW.FWI");
                            // The code is the third token of the line after "KRCHT". The test
                            // expects 24 for closed and 29 for open.
                            string code = fwi[Array.IndexOf(fwi, "KRCHT") + 1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[2];
                            // Reading the FWI back replaces the current river, so LAD and SPL are
                            // printed as they were parsed rather than as they were held in memory.
                            set.ReadCurrentRiver(@"C:\COSFIM\WRKSPACE\SHFW.FWI");
                            IKRCHTData data = set.CurrentRiver.KRCHT[0];
                            Console.WriteLine("{0} {1} lad={2} spl={3} file={4}", state == KRCHTState.Close ? "closed" : "open",
                                data.State, data.LAD, N(data.SPL), code);
                        }
                        break;
                    default:
                        throw new ArgumentException(command);
                }
            }
            return 0;
        }
    }
}
