/*
 * Drives the main program in a child process from a command script and checks that a model run
 * writes its input and output files. It also checks that clicking objects in the diagram opens
 * graphs, tables and analysis values that match the result files the engine wrote. RunChild.Main
 * hands the script to MainWindowChild.Run with Add, which turns each command and its arguments
 * into queued steps. Each step is a lambda that returns false while it must keep waiting and true
 * once it is done. The two steps of run share the static before snapshot, and a run has to come
 * before any diagram, click, graph or determination step. RunTests starts RunChild through
 * EngineDrive.Run on a fresh drive and asserts on the lines the steps print.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using COSFIM.IO;
using Draw.Core;
using Xunit;
using static COSFIM.Tests.MainWindowChild;

namespace COSFIM.Tests
{
    /// <summary>
    /// 주 프로그램의 모형 수행: <see cref="MainWindowChild"/> 처럼 시작해 로그인한 뒤, 사용자처럼 파일 > 수행을 누르고,
    /// 모식도의 객체를 눌러 열린 결과 그래프와 분석 창의 값을 엔진이 쓴 결과 파일과 비교한다.
    /// </summary>
    public static class RunChild
    {
        /// <summary>
        /// Last-write times (UTC) of every file in the workspace and block folders, taken just
        /// before 수행 is clicked. The second run step compares against it to list what the run
        /// created or changed. Each run command replaces it.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, DateTime> before;

        /// <summary>
        /// Add is called for each command that Run passes on; Add's return value tells Run where
        /// the next command starts.
        /// </summary>
        public static int Main(string[] commands)
        {
            return MainWindowChild.Run(commands, Add);
        }

        private static Form Window
        {
            get { return MainWindowChild.MainForm; }
        }

        /// <summary>
        /// 수행, 모식도, 객체 누르기, 결과 비교, 출력 메뉴와 메시지 창의 명령을 단계로 넣는다.
        /// </summary>
        private static int Add(string command, string[] commands, int i)
        {
            // Each case reads its own arguments starting at i and moves i past them before queuing
            // anything. The lambdas capture the parsed values, so a malformed argument fails while
            // the script is being read, not when the step runs.
            switch (command)
            {
                case "mode":
                    {
                        // 모의 유형 콤보에서 고른다(0 단독, 1 수계 전체, 2 모의연계, 3 연속모의).
                        int index = int.Parse(commands[i++]);
                        MainWindowChild.Enqueue(() =>
                        {
                            // Steps that touch the main window wait until MainWindowChild reports
                            // it ready.
                            if (!MainWindowChild.Ready()) return false;
                            ((ComboBox)Field(Window, "comboBox_ImitationMode")).SelectedIndex = index;
                            Print("mode {0}", ((ComboBox)Field(Window, "comboBox_ImitationMode")).Text);
                            return true;
                        });
                    }
                    break;
                case "run":
                    // 파일 > 수행 을 누르고, 수행 단추가 다시 켜질 때까지 기다린다.
                    MainWindowChild.Enqueue(() =>
                    {
                        if (!MainWindowChild.Ready()) return false;
                        // The snapshot is taken when the step runs, not when the command is
                        // parsed, so files written by an earlier run in the same script count as
                        // unchanged.
                        before = Files().ToDictionary(f => f, File.GetLastWriteTimeUtc);
                        MainWindowChild.Menu("파일(&F)", "수행").PerformClick();
                        return true;
                    });
                    MainWindowChild.Enqueue(() =>
                    {
                        Thread thread = (Thread)Field(Window, "runThread");
                        // The run button coming back on is a second completion signal: a thread
                        // that has ended while the button is still off keeps the step waiting.
                        bool enabled = ((ToolBarButton)Field(Window, "toolBarButton_Run")).Enabled;
                        // runThread stays null until the run begins. The step waits 3 seconds for
                        // it to appear before moving on, and then prints started=False.
                        if (thread == null && MainWindowChild.StepTime.TotalSeconds < 3) return false;
                        // 수행이 끝나거나, 끝나기 전에 메시지 창이 뜨면(수행 스레드가 그 창을 기다린다) 다음 단계로
                        if (thread != null && (thread.IsAlive || !enabled) && MessageBox() == null) return false;
                        // 수행 중에 새로 생기거나 바뀐 파일
                        string[] written = Files().Where(f => !before.ContainsKey(f) || before[f] != File.GetLastWriteTimeUtc(f))
                            .Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal).ToArray();
                        // Status is the progress status bar's text, e.g. "결과 그래프의 출력을 완료 했습니다."
                        // after a successful run or "모형 수행 실패" after a failed one.
                        Print("run started={0} status={1}", thread != null, Status());
                        Print("written {0}", string.Join(",", written));
                        return true;
                    });
                    break;
                case "diagram":
                    // 툴바의 모식도 단추
                    MainWindowChild.Enqueue(() =>
                    {
                        if (!MainWindowChild.Ready()) return false;
                        ToolBar toolBar = (ToolBar)Field(Window, "toolBar");
                        // The button is found by its Tag. First throws if no button has the Tag
                        // "모식도".
                        ToolBarButton button = toolBar.Buttons.Cast<ToolBarButton>().First(b => "모식도".Equals(b.Tag));
                        // OnButtonClick is not public, so it is called through reflection to raise
                        // the toolbar's ButtonClick as if the button had been pressed.
                        typeof(ToolBar).GetMethod("OnButtonClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(toolBar, new object[] { new ToolBarButtonClickEventArgs(button) });
                        return true;
                    });
                    MainWindowChild.Enqueue(() =>
                    {
                        // The diagram form appears after the click has been handled, so this step
                        // polls until it is open and visible.
                        Form diagram = MainWindowChild.Open("DiagramForm");
                        if (diagram == null || !diagram.Visible) return false;
                        // Prints the names of all drawn items, which the click command later
                        // matches against.
                        Print("diagram {0}", string.Join(",", Items(diagram).Cast<DrawObject>().Select(o => o.Name)));
                        return true;
                    });
                    break;
                case "click":
                    {
                        // 모식도의 객체를 왼쪽(결과 그래프)이나 오른쪽(방류량 결정) 단추로 누른다. 이름이 겹치면 "Channel:1" 처럼 형식을 붙인다.
                        string name = commands[i++];
                        // For "Channel:1", type becomes "Draw.Other.Channel" and name becomes "1".
                        // Without a colon, type stays null and any object with that name matches.
                        string type = name.Contains(":") ? "Draw.Other." + name.Substring(0, name.IndexOf(':')) : null;
                        name = type == null ? name : name.Substring(name.IndexOf(':') + 1);
                        // Any word other than "right" gives a left click.
                        MouseButtons button = commands[i++] == "right" ? MouseButtons.Right : MouseButtons.Left;
                        MainWindowChild.Enqueue(() =>
                        {
                            Form diagram = MainWindowChild.Open("DiagramForm");
                            // First throws when no object matches, which ends the child instead of
                            // waiting.
                            DrawObject target = Items(diagram).Cast<DrawObject>().First(o => o.Name == name && (type == null || o.TypeName == type));
                            Control view = (Control)Field(Find(diagram, "scrollCanvas1"), "view");
                            // The mouse position is the object's centre point, passed straight to
                            // the canvas view as view coordinates.
                            MouseEventArgs e = new MouseEventArgs(button, 1, target.CenterPoint.X, target.CenterPoint.Y, 0);
                            // Down then up on the same point, as a real click would deliver them.
                            Invoke(view, "OnMouseDown", e);
                            Invoke(view, "OnMouseUp", e);
                            return true;
                        });
                    }
                    break;
                case "graph":
                    {
                        // 결과 그래프 창: 계열과 표를 보이고, 댐이면 표의 유입/수위/방류를 MF.OUT 과 비교한다.
                        string title = commands[i++];
                        string fileCode = commands[i++];
                        // 사용자가 그래프 창을 누른 것처럼 활성화하면 분석 창이 그 창의 값을 보인다.
                        MainWindowChild.Enqueue(() =>
                        {
                            // The title must match exactly. The step waits up to 10 seconds for
                            // the window before recording a failure.
                            Form graph = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "GraphForm" && f.Text == title && f.Visible);
                            if (graph == null) return MainWindowChild.StepTime.TotalSeconds > 10 && Fail("no graph " + title);
                            graph.Activate();
                            // 창 관리자가 없는 Xvfb 에서는 활성화 알림이 오지 않으므로 창 관리자 대신 알린다.
                            if (Form.ActiveForm != graph) Invoke(graph, "OnActivated", EventArgs.Empty);
                            return true;
                        });
                        // The analysis step waits at least 1 second after activation so the
                        // analysis form has time to take the graph's values.
                        MainWindowChild.Enqueue(() => MainWindowChild.StepTime.TotalSeconds > 1 && Graph(title, fileCode));
                    }
                    break;
                case "determination":
                    MainWindowChild.Enqueue(() =>
                    {
                        Form form = MainWindowChild.Open("DeterminationForm");
                        if (form == null || !form.Visible) return MainWindowChild.StepTime.TotalSeconds > 10 && Fail("no DeterminationForm");
                        // 방류량 결정 창의 계열을 {HFC}DAMINF.OUT 의 표와 비교한다.
                        Steema.TeeChart.TChart chart = (Steema.TeeChart.TChart)Field(form, "chart");
                        COSFIM.Data.RiverSet set = (COSFIM.Data.RiverSet)Field(Window, "riverSet");
                        // The dam name is the window title minus its prefix, e.g. "방류량 결정 가람댐"
                        // gives "가람댐", which selects the table in the reader.
                        string name = form.Text.Substring("방류량 결정 ".Length);
                        // The file path is the current river's file head plus DAMINF.OUT. The
                        // start year is passed to the reader together with the path.
                        DataTable table = new DamInfReader(set.CurrentRiver.HData.FileHeadPath + "DAMINF.OUT", set.CurrentRiver.StartTime.Year)[name].DataTable;
                        // Table column 0 is not compared. Each later column c must match series
                        // c-1 in row count and in every value within 1e-6, and the series count
                        // must equal the number of compared columns.
                        bool same = chart.Series.Count == table.Columns.Count - 1;
                        for (int c = 1; same && c < table.Columns.Count; c++)
                            same = chart.Series[c - 1].Count == table.Rows.Count && Enumerable.Range(0, table.Rows.Count)
                                .All(r => Math.Abs(chart.Series[c - 1].YValues[r] - double.Parse(table.Rows[r][c].ToString(), CultureInfo.InvariantCulture)) < 1e-6);
                        Print("determination {0} series={1} rows={2} same={3}", form.Text,
                            string.Join(";", chart.Series.Cast<Steema.TeeChart.Styles.Series>().Select(x => x.Title)), table.Rows.Count, same);
                        return true;
                    });
                    break;
                case "output":
                    {
                        // 출력 메뉴의 파일 항목(단독 모드의 메뉴)
                        string text = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            // The item is found by its exact text in the show-file context menu.
                            // First throws if the current mode has no such item.
                            ContextMenu menu = (ContextMenu)Field(Window, "contextMenu_ShowFile");
                            MenuItem item = menu.MenuItems.Cast<MenuItem>().First(m => m.Text == text);
                            MainWindowChild.Later(Window, item.PerformClick);
                            return true;
                        });
                    }
                    break;
                case "delete":
                    {
                        string path = commands[i++];
                        // File.Delete does nothing if the file is already missing, so the step
                        // always succeeds and prints the name.
                        MainWindowChild.Enqueue(() => { File.Delete(path); Print("deleted {0}", Path.GetFileName(path)); return true; });
                    }
                    break;
                case "remove":
                    {
                        // 프로그램이 입력을 다 쓰고 엔진을 시작하기 직전("모형 수행을 시작 합니다")에 파일을 지운다.
                        string path = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            // The handler is attached once the main window is ready and before the
                            // run command's click. It stays attached for the rest of the child, so
                            // later runs also trigger it, but it deletes only while the file
                            // exists.
                            if (!MainWindowChild.Ready()) return false;
                            ((DRARODOR.Process.Process)Field(Window, "process")).ProgressProcess += (sender, e) =>
                            {
                                if (e.Description.StartsWith("모형 수행을 시작", StringComparison.Ordinal) && File.Exists(path))
                                {
                                    File.Delete(path);
                                    Print("removed {0}", path);
                                }
                            };
                            return true;
                        });
                    }
                    break;
                case "message":
                    // 열린 메시지 창의 글을 보이고 닫는다.
                    MainWindowChild.Enqueue(() =>
                    {
                        Form box = MessageBox();
                        // Waits up to 20 seconds for a message box before recording a failure.
                        if (box == null) return MainWindowChild.StepTime.TotalSeconds > 20 && Fail("no message");
                        Print("message {0}", ((string)Field(box, "msgbox_text")).Replace("\n", " "));
                        // Picks a button showing No, 아니 or exactly OK, so a yes/no question is
                        // answered no and a notice is simply acknowledged.
                        Button no = MainWindowChild.Find<Button>(box, b => b.Text.Contains("No") || b.Text.Contains("아니") || b.Text == "OK");
                        // The click is queued on the box's own thread with BeginInvoke.
                        box.BeginInvoke(new MethodInvoker(no.PerformClick));
                        return true;
                    });
                    break;
                case "forms":
                    MainWindowChild.Enqueue(() =>
                    {
                        // Lists every visible open form as type name and title.
                        Print("forms {0}", string.Join(",", Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.GetType().Name + ":" + f.Text)));
                        return true;
                    });
                    break;
                case "wait":
                    {
                        // 화면을 찍을 수 있게 기다린다.
                        double seconds = double.Parse(commands[i++], CultureInfo.InvariantCulture);
                        // The step completes once it has been waiting for the given number of
                        // seconds, e.g. "wait 2" holds the queue for 2 seconds.
                        MainWindowChild.Enqueue(() => MainWindowChild.StepTime.TotalSeconds >= seconds);
                    }
                    break;
                default:
                    // An unknown command stops the child with the command text as the message.
                    throw new ArgumentException(command);
            }
            return i;
        }

        private static Form MessageBox()
        {
            // Finds a visible message box by its form type name, not by its title.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
        }

        private static string[] Files()
        {
            // Only files directly in the two folders are listed; subfolders are not searched.
            return Directory.GetFiles(@"C:\COSFIM\WRKSPACE\").Concat(Directory.GetFiles(@"C:\COSFIM\blc\")).ToArray();
        }

        /// <summary>
        /// Returning true ends the waiting step, so a missing window shows up as a "failed" line
        /// and a missing expected line rather than as a hang.
        /// </summary>
        private static bool Fail(string text)
        {
            Print("failed {0}", text);
            return true;
        }

        private static string Status()
        {
            Control bar = (Control)Field(Window, "progressStatusBar");
            return bar.Text;
        }

        private static Control Find(Control parent, string name)
        {
            return MainWindowChild.Find<Control>(parent, c => c.Name == name);
        }

        private static IEnumerable Items(Form diagram)
        {
            // The diagram's drawn objects are read from the items field of the canvas view, which
            // is reached through two non-public fields.
            return (IEnumerable)Field(Field(Find(diagram, "scrollCanvas1"), "view"), "items");
        }

        /// <summary>
        /// Walks from the object's own type up through its base types using DeclaredOnly. This
        /// finds non-public methods such as Control.OnMouseDown that are declared on a base class,
        /// and calls the most derived declaration found. If no type declares the method,
        /// MissingMethodException is thrown.
        /// </summary>
        private static void Invoke(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                System.Reflection.MethodInfo m = t.GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly);
                if (m != null) { m.Invoke(o, args); return; }
            }
            throw new MissingMethodException(o.GetType().Name, method);
        }

        /// <summary>
        /// 제목이 title 인 그래프 창과 분석 창을 보인다. 댐은 표와 분석 값을 {fileCode}MF.OUT 과 비교한다.
        /// </summary>
        private static bool Graph(string title, string fileCode)
        {
            // First throws if the window closed after the previous step found it.
            Form graph = Application.OpenForms.Cast<Form>().First(f => f.GetType().Name == "GraphForm" && f.Text == title && f.Visible);
            Steema.TeeChart.TChart chart = (Steema.TeeChart.TChart)graph.GetType().GetProperty("Chart").GetValue(graph, null);
            Print("graph {0} series={1}", title, string.Join(";", chart.Series.Cast<Steema.TeeChart.Styles.Series>().Select(s => s.Title + ":" + s.Count)));
            // The detail sheet is bound to a DataTable, whose rows are compared with the engine
            // output below.
            DataTable table = (DataTable)((FarPoint.Win.Spread.FpSpread)Field(graph, "sheet_DetailView")).ActiveSheet.DataSource;
            Print("table {0} rows={1} columns={2}", title, table.Rows.Count, string.Join(";", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));

            Form analysis = MainWindowChild.Open("AnalysisForm");
            FarPoint.Win.Spread.SheetView sheet = ((FarPoint.Win.Spread.FpSpread)Field(analysis, "sheet_Analyze")).ActiveSheet;
            // Three fixed analysis cells are printed as water level, inflow and outflow: row 2
            // column 4, row 4 column 7 and row 4 column 10.
            Print("analysis {0} wl={1} inflow={2} outflow={3}", analysis.Text, sheet.Cells[2, 4].Text, sheet.Cells[4, 7].Text, sheet.Cells[4, 10].Text);

            // A file code of "-" marks an object that is not a dam: only its windows are printed.
            if (fileCode != "-")
            {
                // 엔진이 쓴 MF.OUT: [3] 계산 유입, [4] 수위, [7] 총방류
                DRARODOR.COSFIM.Data out0 = new OutReader(@"C:\COSFIM\WRKSPACE\" + fileCode + "MF.OUT").DataSet[0];
                // Row counts must match before any values are compared.
                bool same = out0.Count == table.Rows.Count;
                // Table columns 4, 5 and 6 are compared with output columns 3, 4 and 7, each
                // within 1e-6. The loop stops at the first difference.
                for (int r = 0; same && r < out0.Count; r++)
                    same = Math.Abs((double)table.Rows[r][4] - out0[r][3]) < 1e-6 && Math.Abs((double)table.Rows[r][5] - out0[r][4]) < 1e-6
                        && Math.Abs((double)table.Rows[r][6] - out0[r][7]) < 1e-6;
                double[] inflow = Enumerable.Range(0, out0.Count).Select(r => out0[r][3]).ToArray();
                double[] level = Enumerable.Range(0, out0.Count).Select(r => out0[r][4]).ToArray();
                double[] outflow = Enumerable.Range(0, out0.Count).Select(r => out0[r][7]).ToArray();
                // The analysis check compares text: the maximum level formatted with 2 decimals
                // and the maximum flows with 1 decimal. For example, a highest level of 2.786 must
                // show as "2.79".
                Print("compare {0} table={1} analysis={2}", fileCode, same,
                    sheet.Cells[2, 4].Text == level.Max().ToString("0.00") && sheet.Cells[4, 7].Text == inflow.Max().ToString("0.0")
                    && sheet.Cells[4, 10].Text == outflow.Max().ToString("0.0"));
            }
            return true;
        }
    }

    /// <summary>
    /// 주 프로그램에서 수행: 입력 파일을 쓰고 엔진을 돌린 뒤 모식도에서 댐을 누르면 결과가 MF.OUT 과 같게 보이고,
    /// 관측 자료(MF.DAT)가 없으면 프로그램의 오류 메시지로 끝난다.
    /// </summary>
    [Collection("MainWindow")]
    public class RunTests
    {
        [Fact]
        public void RunWritesTheInputsRunsTheEngineAndDiagramClicksShowTheResults()
        {
            string drive = EngineDrive.NewDrive();
            // The dam graph gets the file code GR, so its values are checked against GRMF.OUT. The
            // channel, sub-basin and station graphs get "-" and are only printed.
            string[] lines = EngineDrive.Run(typeof(RunChild), drive, "login", "run", "diagram", "click", "가람댐", "left", "graph", "가람댐", "GR",
                "click", "Channel:1", "left", "graph", "하도 1", "-", "click", "SmallBasin:2", "left", "graph", "소유역 2", "-",
                "click", "가람교", "left", "graph", "가람교", "-", "output", "OUT 파일출력", "wait", "2", "exit");
            Assert.Equal("run started=True status=결과 그래프의 출력을 완료 했습니다.", EngineDrive.Line(lines, "run "));
            // The names are sorted ordinally, so this list must match the order exactly as well as
            // the set of files.
            Assert.Equal("written GRCHA-Q.OUT,GRCHANN1.OU,GRFW.TID,GRMF.DAT,GRMF.GRP,GRMF.GSB,GRMF.OPT,GRMF.OUT,GRMF.PLT,GRSUB-Q.OUT,NDAM.OPT",
                EngineDrive.Line(lines, "written "));
            // 댐: 유입, 수위, 방류의 그래프와 표, 분석 창이 엔진의 MF.OUT 과 같다.
            Assert.Equal("graph 가람댐 series=관측우량:49;유효우량:49;관측유입:25;계산유입:49;댐수위:49;방류량:49", EngineDrive.Line(lines, "graph 가람댐"));
            Assert.Equal("compare GR table=True analysis=True", EngineDrive.Line(lines, "compare "));
            Assert.StartsWith("graph 하도 1 series=관측우량:49;유효우량:49;유입량:49;유출량:49", EngineDrive.Line(lines, "graph 하도 1"));
            Assert.StartsWith("graph 소유역 2 series=", EngineDrive.Line(lines, "graph 소유역 2"));
            Assert.StartsWith("graph 가람교 series=", EngineDrive.Line(lines, "graph 가람교"));
            Assert.StartsWith("analysis 분석결과 - 가람댐 유역 - 가람교 수위국 wl=2.79 ", EngineDrive.Line(lines, "analysis 분석결과 - 가람댐 유역 - 가람교"));
            // 출력 > OUT: 셸이 열지 못하면 notepad.exe (stubs/bin 의 대체본)로 연다.
            Assert.Equal(@"notepad.exe C:\COSFIM\WRKSPACE\GRMF.OUT", EngineDrive.Line(lines, "notepad.exe"));
            Assert.Contains(lines, l => l.Contains("COSFIM 유출 계산 결과 : 가람댐"));
            // The ended line shows that the main form was disposed and every queued step ran.
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void RunAfterOpeningTheLastRunAndTheReleaseDecisionInLinkedMode()
        {
            string drive = EngineDrive.NewDrive();
            // "open" is handled by MainWindowChild itself. Two runs follow: one after reading the
            // last run, and one after switching the mode combo to index 2 (모의연계).
            string[] lines = EngineDrive.Run(typeof(RunChild), drive, "login", "open", "run", "mode", "2", "run", "diagram",
                "click", "가람댐", "right", "determination", "exit");
            // 최종수행읽기(수계 전체) 뒤 수행: 하류와 두 댐의 입력과 결과
            string[] runs = lines.Where(l => l.StartsWith("run ", StringComparison.Ordinal)).ToArray();
            Assert.Equal(new[] { "run started=True status=결과 그래프의 출력을 완료 했습니다.", "run started=True status=결과 그래프의 출력을 완료 했습니다." }, runs);
            string written = EngineDrive.Line(lines, "written ");
            // Each name is checked as a substring of the whole written line.
            foreach (string file in new[] { "GRMF.DAT", "NRMF.DAT", "SHMF.DAT", "SHMF.DAM", "GRMF.OUT", "NRMF.OUT", "SHMF.OUT", "SHPDAMOP.OU1" })
                Assert.Contains(file, written);
            // 모의연계에서 댐을 오른쪽 단추로 누르면 DAMINF.OUT 의 방류량 결정
            Assert.Equal("determination 방류량 결정 가람댐 series=Q0;T;CS;R1;R2;R3;R4;R5;RT;DR rows=25 same=True", EngineDrive.Line(lines, "determination"));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void ARunWhoseObservationFileIsGoneEndsInTheProgramsMessage()
        {
            string drive = EngineDrive.NewDrive();
            // remove is queued before run, so its handler is in place when the run reports "모형 수행을
            // 시작".
            string[] lines = EngineDrive.Run(typeof(RunChild), drive, "login", "remove", @"C:\COSFIM\WRKSPACE\GRMF.DAT", "run", "message", "exit");
            Assert.Equal(@"removed C:\COSFIM\WRKSPACE\GRMF.DAT", EngineDrive.Line(lines, "removed"));
            Assert.Equal("run started=True status=모형 수행 실패", EngineDrive.Line(lines, "run "));
            Assert.Equal("message 모형수행이 실패 하였습니다. 프로그램이 비정상 종료코드(2)로 종료되었습니다.", EngineDrive.Line(lines, "message "));
            // The output file is checked through the test's own drive directory, where the
            // program's workspace lives.
            Assert.False(File.Exists(Path.Combine(drive, "COSFIM", "WRKSPACE", "GRMF.OUT")));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }
    }
}
