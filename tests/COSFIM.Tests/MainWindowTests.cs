using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using COSFIM.Data;
using DRARODOR.Data;
using Xunit;

namespace COSFIM.Tests
{
    /// <summary>
    /// 드라이브 대체본 아래의 자식 프로세스에서 주 프로그램을 Program.Main 처럼 시작한다: bin/COSFIMForms.exe 의
    /// ControlForm(true) 를 만들고(명령줄 인자가 없으므로 로그인 창이 뜬다), 닫히지 않았으면 Application.Run 한다.
    /// 먼저 만든 System.Windows.Forms.Timer 가 사용자처럼 명령을 차례로 수행한다: 열린 창에서 컨트롤과 메뉴 항목을
    /// 글자나 이름으로 찾아 누르고 본 것을 한 줄씩 출력한다.
    /// </summary>
    public static class MainWindowChild
    {
        private static readonly Queue<Func<bool>> steps = new Queue<Func<bool>>();
        private static Form main;

        /// <summary>
        /// 주 창 (ControlForm)
        /// </summary>
        public static Form MainForm
        {
            get { return main; }
        }

        /// <summary>
        /// 단계를 줄 끝에 넣는다. 단계는 끝나면 true 를 돌려준다.
        /// </summary>
        public static void Enqueue(Func<bool> step)
        {
            steps.Enqueue(step);
        }

        /// <summary>
        /// 지금 단계를 시작한 뒤 지난 시간
        /// </summary>
        public static TimeSpan StepTime
        {
            get { return DateTime.Now - stepStart; }
        }
        private static Func<string, string[], int, int> extra;
        private static Assembly forms;
        private static bool busy;
        private static DateTime stepStart;

        /// <summary>
        /// 명령을 출력 줄로 남긴다.
        /// </summary>
        public static void Print(string format, params object[] args)
        {
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, format, args));
            Console.Out.Flush();
        }

        /// <summary>
        /// 프로그램의 .config 가 하던 바인딩 리디렉션 대신: 없는 어셈블리는 bin 에서 찾는다.
        /// </summary>
        internal static void ResolveFromBin(string bin)
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string file = Path.Combine(bin, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
        }

        public static int Main(string[] commands)
        {
            return Run(commands, null);
        }

        /// <summary>
        /// 주 창을 시작하고 명령을 수행한다. more 는 이 클래스가 모르는 명령을 받아 단계를 넣고 다음 명령의 위치를 돌려준다.
        /// start 는 주 프로그램 대신 시작할 다른 프로그램의 주 창을 만든다.
        /// </summary>
        public static int Run(string[] commands, Func<string, string[], int, int> more, Func<Form> start = null)
        {
            extra = more;
            // bin/tests/COSFIM.Tests.dll 옆의 bin 폴더: 주 프로그램과 추가 기능(Addins)이 있는 곳
            string bin = Path.GetDirectoryName(Path.GetDirectoryName(typeof(MainWindowChild).Assembly.Location));
            // 추가 기능은 시작 폴더의 Addins 에서 읽으므로 설치처럼 시작 폴더 옆에 둔다.
            string addins = Path.Combine(Application.StartupPath, "Addins");
            Directory.CreateDirectory(addins);
            foreach (string file in Directory.GetFiles(Path.Combine(bin, "Addins"), "*.dll"))
            {
                // 다른 검사와 같은 폴더를 쓰므로 임시 이름으로 복사한 뒤 한 번에 옮긴다.
                string target = Path.Combine(addins, Path.GetFileName(file));
                if (File.Exists(target)) continue;
                string temp = target + "." + Guid.NewGuid().ToString("N");
                File.Copy(file, temp);
                try { File.Move(temp, target); }
                catch (IOException) { File.Delete(temp); }
            }
            ResolveFromBin(bin);
            forms = Assembly.LoadFrom(Path.Combine(bin, "COSFIMForms.exe"));
            // 프로그램이 추적 기록에 남긴 예외는 오류 출력으로
            System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(Console.Error));
            System.Diagnostics.Trace.AutoFlush = true;

            for (int i = 0; i < commands.Length; )
                Add(commands, ref i);

            // 끝나지 않으면 멈춘 곳을 남기고 끝낸다.
            System.Threading.Timer watchdog = new System.Threading.Timer(delegate
            {
                Print("timeout at step {0}", steps.Count);
                Environment.Exit(3);
            }, null, 240000, System.Threading.Timeout.Infinite);

            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                if (busy) return;
                busy = true;
                try
                {
                    if (steps.Count == 0) { timer.Stop(); return; }
                    if (steps.Peek()()) { steps.Dequeue(); stepStart = DateTime.Now; }
                }
                catch (Exception ex)
                {
                    Print("step failed {0}", ex.ToString().Replace("\n", " "));
                    steps.Clear();
                }
                finally { busy = false; }
            };
            stepStart = DateTime.Now;
            timer.Start();

            // Program.Main 과 같은 두 줄
            main = start != null ? start() : (Form)Activator.CreateInstance(forms.GetType("COSFIM.ControlForm"), new object[] { true });
            if (!main.IsDisposed)
                Application.Run(main);

            Print("ended disposed={0} steps left={1}", main.IsDisposed, steps.Count);
            watchdog.Dispose();
            return 0;
        }

        /// <summary>
        /// 명령 하나를 단계로 바꾸어 줄에 넣는다. 단계는 끝나면 true 를 돌려준다(아니면 다음 틱에 다시 불린다).
        /// </summary>
        private static void Add(string[] commands, ref int i)
        {
            string command = commands[i++];
            switch (command)
            {
                case "login":
                case "cancel":
                    // 열린 로그인 창의 확인을 누르거나 창을 닫는다.
                    steps.Enqueue(() =>
                    {
                        Form login = Open("LoginForm");
                        if (login == null || !login.Visible) return false;
                        // 설치 트리의 Login.txt 는 웹서비스를 고르므로, 로그인은 사용자처럼 OffLine 을 고른다.
                        ComboBox server = (ComboBox)Field(login, "comboBox_Server");
                        if (command == "login")
                        {
                            server.SelectedIndex = server.FindStringExact("OffLine");
                            Later(login, () => Find<Button>(login, b => b.Text == "확인").PerformClick());
                        }
                        else
                            Later(login, login.Close);
                        Print("{0} {1}", command, server.Text);
                        return true;
                    });
                    break;
                case "show":
                    steps.Enqueue(() => Ready() && Show(""));
                    break;
                case "tip":
                    // 풍선 도움말이 있는 "수계 :" 에 마우스를 올려 두고 도움말이 떴다가 사라질 때까지 기다린다.
                    steps.Enqueue(() =>
                    {
                        if (!Ready()) return false;
                        // 창 관리자가 없는 Xvfb 에는 활성 창이 없으므로, 활성 창에서처럼 도움말이 뜨게 한다.
                        ((ToolTip)Field(main, "toolTip")).ShowAlways = true;
                        Label label = Find<Label>(main, l => l.Text == "수계 :");
                        typeof(Control).GetMethod("OnMouseEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(label, new object[] { EventArgs.Empty });
                        return true;
                    });
                    steps.Enqueue(() => StepTime.TotalSeconds > 1);
                    break;
                case "dam":
                    {
                        // 댐 콤보에서 다른 댐을 고른다.
                        string name = commands[i++];
                        steps.Enqueue(() =>
                        {
                            if (!Ready()) return false;
                            ComboBox dam = (ComboBox)Field(main, "comboBox_DamName");
                            int index = Enumerable.Range(0, dam.Items.Count).First(k => dam.GetItemText(dam.Items[k]) == name);
                            dam.SelectedIndex = index;
                            return true;
                        });
                        steps.Enqueue(() => Show("dam "));
                    }
                    break;
                case "open":
                    // 열기 단추의 드롭다운 메뉴에서 최종수행읽기
                    steps.Enqueue(() =>
                    {
                        if (!Ready()) return false;
                        ToolBarButton open = ((ToolBar)Field(main, "toolBar")).Buttons.Cast<ToolBarButton>().First(b => "열기".Equals(b.Tag));
                        open.DropDownMenu.MenuItems.Cast<MenuItem>().First(m => m.Text == "최종수행읽기").PerformClick();
                        return true;
                    });
                    steps.Enqueue(() => Show("open "));
                    break;
                case "save":
                    // 파일 > 저장 을 누르고 NDAM.OPT 와 MF.OPT 가 읽은 것과 같이 다시 쓰였는지 본다.
                    steps.Enqueue(() =>
                    {
                        if (!Ready()) return false;
                        Dictionary<string, string> before = new Dictionary<string, string>();
                        foreach (string file in Directory.GetFiles(@"C:\COSFIM\WRKSPACE\", "*.OPT"))
                        {
                            before[Path.GetFileName(file)] = Text(file);
                            File.Delete(file);
                        }
                        Menu("파일(&F)", "저장", "저장").PerformClick();
                        foreach (KeyValuePair<string, string> pair in before.OrderBy(p => p.Key, StringComparer.Ordinal))
                        {
                            string file = @"C:\COSFIM\WRKSPACE\" + pair.Key;
                            Print("save {0} written={1} equal={2}", pair.Key, File.Exists(file), File.Exists(file) && Text(file) == pair.Value);
                        }
                        return true;
                    });
                    break;
                case "exit":
                    // 추가 기능이 파일(&F) 아래에 넣은 닫기(&X)
                    steps.Enqueue(() =>
                    {
                        if (!Ready()) return false;
                        ToolStripMenuItem close = Menu("파일(&F)", "닫기(&X)");
                        Print("exit item={0}", close != null);
                        Later(main, close.PerformClick);
                        return true;
                    });
                    break;
                default:
                    if (extra == null) throw new ArgumentException(command);
                    i = extra(command, commands, i);
                    break;
            }
        }

        /// <summary>
        /// 수계, 댐, 모의 유형, 시작/현재 시각, 총연산시간과 현재 자료의 이름을 출력한다.
        /// </summary>
        private static bool Show(string prefix)
        {
            RiverSet set = (RiverSet)Field(main, "riverSet");
            Print("{0}water={1} dam={2} mode={3} start={4} current={5} hours={6} data={7} imitation={8}", prefix,
                ((ComboBox)Field(main, "comboBox_waterSystem")).Text,
                ((ComboBox)Field(main, "comboBox_DamName")).Text,
                ((ComboBox)Field(main, "comboBox_ImitationMode")).Text,
                Time(Field(main, "timePicker_Start")), Time(Field(main, "timePicker_Current")),
                ((NumericUpDown)Field(main, "numberBox_TotalHour")).Value,
                set.CurrentRiver.CurrentData.Name, (int)set.CurrentRiver.Mode);
            return true;
        }

        private static string Time(object picker)
        {
            return ((SimpleDateTime)picker.GetType().GetProperty("SimpleDateTime").GetValue(picker, null)).Date.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// BOM 과 끝의 빈칸을 뺀 파일 내용
        /// </summary>
        public static string Text(string file)
        {
            return File.ReadAllText(file).TrimStart('\uFEFF').Replace("\r\n", "\n").TrimEnd();
        }

        /// <summary>
        /// 주 창이 떠서 로그인한 뒤이면 true
        /// </summary>
        public static bool Ready()
        {
            return main != null && main.Visible && Field(main, "connector") != null;
        }

        /// <summary>
        /// 주 창의 메뉴에서 글자를 차례로 따라간 항목 (없으면 null)
        /// </summary>
        public static ToolStripMenuItem Menu(params string[] path)
        {
            ToolStripItemCollection items = ((MenuStrip)Field(main, "menuStrip")).Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                item = items.OfType<ToolStripMenuItem>().FirstOrDefault(m => m.Text == text);
                if (item == null) return null;
                items = item.DropDownItems;
            }
            return item;
        }

        /// <summary>
        /// 틱이 끝난 뒤 창의 메시지 루프에서 수행한다(모달 창이 떠도 틱이 멈추지 않는다).
        /// </summary>
        public static void Later(Control control, Action action)
        {
            control.BeginInvoke(new MethodInvoker(delegate
            {
                try { action(); }
                catch (Exception ex) { Print("action failed {0}", ex.ToString().Replace("\n", " ")); }
            }));
        }

        /// <summary>
        /// 주 창 툴바의 Tag 가 tag 인 단추를 누른 것처럼 ButtonClick 을 일으킨다(틱이 끝난 뒤).
        /// </summary>
        public static void ClickToolBar(string tag)
        {
            ToolBar toolBar = (ToolBar)Field(MainForm, "toolBar");
            ToolBarButton button = toolBar.Buttons.Cast<ToolBarButton>().First(b => tag.Equals(b.Tag));
            Later(toolBar, () => typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(toolBar, new object[] { new ToolBarButtonClickEventArgs(button) }));
        }

        /// <summary>
        /// 이름이 name 인 형식의 열린 창
        /// </summary>
        public static Form Open(string name)
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == name && !f.IsDisposed);
        }

        /// <summary>
        /// 컨트롤 아래에서 조건에 맞는 첫 컨트롤
        /// </summary>
        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T t = c as T;
                if (t != null && match(t)) return t;
                T inner = Find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>
        /// 상속 계층에서 찾은 비공개 필드의 값
        /// </summary>
        public static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return field.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }
    }

    /// <summary>
    /// 주 프로그램의 시작: 로그인, 수계/댐 콤보, 최종수행읽기, 저장, 추가 기능의 닫기(&X)로 끝내기, 로그인 취소.
    /// </summary>
    [Collection("MainWindow")]
    public class MainWindowTests
    {
        [Fact]
        public void LogsInOffLineShowsTheShippedRunSavesItAndClosesThroughTheAddIn()
        {
            string drive = EngineDrive.NewDrive();
            string[] lines = EngineDrive.Run(typeof(MainWindowChild), drive, "login", "show", "tip", "dam", "나래댐", "open", "save", "exit");
            Assert.Equal("login OffLine", EngineDrive.Line(lines, "login"));
            Assert.StartsWith("water=시범강 dam=가람댐 ", EngineDrive.Line(lines, "water="));
            Assert.StartsWith("dam water=시범강 dam=나래댐 ", EngineDrive.Line(lines, "dam "));
            Assert.EndsWith(" data=나래댐 imitation=0", EngineDrive.Line(lines, "dam "));
            // 실린 NDAM.OPT(INDEP)와 MF.OPT: 2024-07-10 00시부터 48시간, 현재 07-11 00시
            Assert.Equal("open water=시범강 dam=하류 mode=수계 전체 start=2024-07-10 00:00 current=2024-07-11 00:00 hours=48 data=하류 imitation=1",
                EngineDrive.Line(lines, "open "));
            foreach (string file in new[] { "GRMF.OPT", "NDAM.OPT", "NRMF.OPT", "SHMF.OPT" })
                Assert.Equal("save " + file + " written=True equal=True", EngineDrive.Line(lines, "save " + file));
            Assert.Equal("exit item=True", EngineDrive.Line(lines, "exit"));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void ACancelledLoginEndsWithTheFormDisposed()
        {
            string drive = EngineDrive.NewDrive();
            string[] lines = EngineDrive.Run(typeof(MainWindowChild), drive, "cancel");
            Assert.Equal("cancel WebService", EngineDrive.Line(lines, "cancel"));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
            Assert.DoesNotContain(lines, l => l.Contains("failed"));
        }
    }
}
