/*
 * InputJobsChild is a command interpreter run in a child process: Main hands the arguments to
 * MainWindowChild.Run with Add, and Add reads each command's arguments and queues one step for it.
 * A step returns false while its window, or the main window, is not ready, and true once it has
 * acted and printed its tagged line. Commands it does not handle go to ServerLoginChild.Add.
 * InputJobsTests starts the child on a fresh drive, or on ServerDrive for the web service. It then
 * matches the printed lines with EngineDrive.Line against values read from saved option files or
 * server tables.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static COSFIM.Tests.MainWindowChild;

namespace COSFIM.Tests
{
    /// <summary>
    /// 주 창의 입력 작업: <see cref="MainWindowChild"/> 처럼 시작해 로그인한 뒤, 사용자처럼 주 창의 컨트롤과 툴바의
    /// 수문/기저유량/방류패턴/변수 창을 쓰고, 고친 값이 저장한 파일이나 서버의 표에 닿았는지 본다. 명령:
    ///   ws-login ID 비밀번호       (<see cref="ServerLoginChild"/> 의 명령) 로그인 창에서 WebService 를 고르고 확인을 누른다
    ///   tool 태그                 툴바 단추를 누른다
    ///   click 창 필드              창(ControlForm 이면 주 창)의 단추를 누른다
    ///   set 창 필드 값              컨트롤의 값을 바꾼다 (콤보는 번호, 체크/라디오는 True/False, 숫자 칸은 Value, 나머지는 Text)
    ///   cell 창 필드 행 열 값        표(FpSpread)의 칸을 고친다 (빈 값은 "-")
    ///   pick 창 필드 행 열 click|double|button   표의 칸을 누르거나 두 번 누르거나 칸의 단추를 누른다
    ///   values 창 필드... ;        컨트롤의 값을 출력한다 (표는 "필드@행,열")
    ///   key 창 필드 키              그 컨트롤에 포커스가 있을 때 누른 키처럼 보낸다
    ///   mouse 창 단추              창의 바탕을 누른다 (Right/Left)
    ///   file 파일 줄               C:\COSFIM\WRKSPACE 의 파일 줄(번호, 또는 그 글인 줄의 다음 줄)을 출력한다
    ///   answer                   열린 메시지 창의 글을 출력하고 예/확인으로 닫는다
    ///   db 쿼리                   주 창의 연결로 서버에서 읽은 행을 출력한다
    ///   forms / wait 초
    /// </summary>
    public static class InputJobsChild
    {
        /// <summary>
        /// Run receives only Add here; no main-form factory is passed.
        /// </summary>
        public static int Main(string[] commands)
        {
            return MainWindowChild.Run(commands, Add);
        }

        /// <summary>
        /// 이름의 열린 창 (ControlForm 이면 주 창)
        /// </summary>
        private static Form Window(string name)
        {
            // "ControlForm" always means the main window. Any other name is looked up among the
            // open windows.
            return name == "ControlForm" ? MainWindowChild.MainForm : MainWindowChild.Open(name);
        }

        /// <summary>
        /// 열린 메시지 상자 (Mono 의 MessageBoxForm)
        /// </summary>
        private static Form MessageBox()
        {
            // The box is the first visible, undisposed form whose type name is MessageBoxForm.
            // When none is open the result is null, and "answer" keeps waiting.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && !f.IsDisposed && f.Visible);
        }

        /// <summary>
        /// 속성, 필드 이름이나 "필드.필드" 로 찾은 값. 필드가 없으면 그 이름의 자식 컨트롤.
        /// </summary>
        private static object Target(Form form, string path)
        {
            // Target walks a dotted path one segment at a time: a public property first, then a
            // field, then a child control with that Name. For example,
            // "textBox_Description.Multiline" reads the field and then its Multiline property.
            object o = form;
            foreach (string name in path.Split('.'))
            {
                PropertyInfo property = o.GetType().GetProperty(name);
                if (property != null) { o = property.GetValue(o, null); continue; }
                // A missing field throws MissingFieldException, and the search falls back to child
                // controls. If none matches, the next segment fails on null.
                try { o = Field(o, name); }
                catch (MissingFieldException) { o = MainWindowChild.Find<Control>((Control)o, c => c.Name == name); }
            }
            return o;
        }

        private static string Value(object o)
        {
            // Value's checks run from specific control types down to plain Text. A combo prints
            // "index:text", for example "0:전체", and check boxes and radio buttons print True or
            // False.
            if (o is NumericUpDown) return ((NumericUpDown)o).Value.ToString(CultureInfo.InvariantCulture);
            if (o is ComboBox) return ((ComboBox)o).SelectedIndex + ":" + ((ComboBox)o).Text;
            if (o is TabControl) return ((TabControl)o).SelectedIndex + ":" + ((TabControl)o).SelectedTab.Text;
            if (o is CheckBox) return ((CheckBox)o).Checked.ToString();
            if (o is RadioButton) return ((RadioButton)o).Checked.ToString();
            if (o is Form) return ((Form)o).Visible.ToString();
            // DeclaredOnly finds a Value property that the control's own type declares and ignores
            // one it only inherits.
            PropertyInfo value = o.GetType().GetProperty("Value", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (value != null && o is Control) return Convert.ToString(value.GetValue(o, null), CultureInfo.InvariantCulture);
            // Controls with a SimpleDateTime property print it as yyyy-MM-dd HH:mm.
            PropertyInfo time = o.GetType().GetProperty("SimpleDateTime");
            if (time != null) return ((DRARODOR.Data.SimpleDateTime)time.GetValue(o, null)).Date.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
            if (o is Control) return ((Control)o).Text;
            // Anything that is not a control, such as a property value picked by Target, is
            // converted with the invariant culture.
            return Convert.ToString(o, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SetValue mirrors Value. Combos and tab controls take an index, check boxes take True or
        /// False, and date controls take ten digits down to the hour.
        /// </summary>
        private static void SetValue(object o, string text)
        {
            if (o is NumericUpDown) ((NumericUpDown)o).Value = decimal.Parse(text, CultureInfo.InvariantCulture);
            else if (o is ComboBox) ((ComboBox)o).SelectedIndex = int.Parse(text, CultureInfo.InvariantCulture);
            else if (o is TabControl) ((TabControl)o).SelectedIndex = int.Parse(text, CultureInfo.InvariantCulture);
            else if (o is CheckBox) ((CheckBox)o).Checked = bool.Parse(text);
            else if (o is RadioButton) ((RadioButton)o).Checked = bool.Parse(text);
            else if (o.GetType().GetProperty("SimpleDateTime") != null)
                o.GetType().GetProperty("SimpleDateTime").SetValue(o, new DRARODOR.Data.SimpleDateTime(DateTime.ParseExact(text, "yyyyMMddHH", CultureInfo.InvariantCulture)), null);
            else
            {
                // A declared Value property gets the text converted to its own type. Controls
                // without one get the text as their Text.
                PropertyInfo value = o.GetType().GetProperty("Value", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (value != null) value.SetValue(o, Convert.ChangeType(text, value.PropertyType, CultureInfo.InvariantCulture), null);
                else ((Control)o).Text = text;
            }
        }

        /// <summary>
        /// Cell prints what a sheet cell holds, in the form the test lines compare.
        /// </summary>
        private static string Cell(FarPoint.Win.Spread.FpSpread sheet, int row, int column)
        {
            object value = sheet.ActiveSheet.Cells[row, column].Value;
            // Doubles print with up to three decimals and no trailing zeros, so 1500.0 prints
            // "1500" and 12.5 prints "12.5". A null cell prints an empty string.
            return value is double ? ((double)value).ToString("0.###", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each case takes its arguments with commands[i++] when the command is queued, and returns
        /// i so Run continues with the next command.
        /// </summary>
        private static int Add(string command, string[] commands, int i)
        {
            switch (command)
            {
                case "tool":
                    {
                        // 툴바의 단추를 누른 것처럼 ButtonClick 을 일으킨다.
                        string tag = commands[i++];
                        // The toolbar tag is captured when the command is queued, and the click
                        // waits until the main window is Ready.
                        MainWindowChild.Enqueue(() =>
                        {
                            if (!MainWindowChild.Ready()) return false;
                            MainWindowChild.ClickToolBar(tag);
                            return true;
                        });
                    }
                    break;
                case "click":
                    {
                        string form = commands[i++], name = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form f = Window(form);
                            // While the window is missing the step stays pending. After 10 seconds
                            // of StepTime, Fail prints "failed no ..." and returns true, so the
                            // queue moves on.
                            if (f == null || !f.Visible || !MainWindowChild.Ready()) return MainWindowChild.StepTime.TotalSeconds > 10 && Fail("no " + form);
                            Button button = (Button)Target(f, name);
                            MainWindowChild.Later(f, button.PerformClick);
                            return true;
                        });
                    }
                    break;
                case "set":
                    {
                        string form = commands[i++], name = commands[i++], text = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form f = Window(form);
                            // The main window also has to be Ready before a value is set.
                            if (f == null || !f.Visible || !MainWindowChild.Ready()) return MainWindowChild.StepTime.TotalSeconds > 10 && Fail("no " + form);
                            object o = Target(f, name);
                            // The value is printed before and after the change, so a setter that
                            // corrects the value shows up: "textBox_Count 2 -> 2".
                            string before = Value(o);
                            SetValue(o, text);
                            Print("set {0}.{1} {2} -> {3}", form, name, before, Value(o));
                            return true;
                        });
                    }
                    break;
                case "cell":
                    {
                        string form = commands[i++], name = commands[i++];
                        // Row and column are parsed when the command is queued, and the new value
                        // is taken as the next argument.
                        int row = int.Parse(commands[i++]), column = int.Parse(commands[i++]);
                        string text = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form f = Window(form);
                            if (f == null || !f.Visible) return MainWindowChild.StepTime.TotalSeconds > 10 && Fail("no " + form);
                            FarPoint.Win.Spread.FpSpread sheet = (FarPoint.Win.Spread.FpSpread)Target(f, name);
                            string before = Cell(sheet, row, column);
                            // "-" clears the cell to null. Any other text must parse as an
                            // invariant double.
                            sheet.ActiveSheet.Cells[row, column].Value = text == "-" ? null : (object)double.Parse(text, CultureInfo.InvariantCulture);
                            Print("cell {0}.{1}@{2},{3} {4} -> {5}", form, name, row, column, before, Cell(sheet, row, column));
                            return true;
                        });
                    }
                    break;
                case "pick":
                    {
                        // 사용자가 표의 칸을 누르거나(click) 두 번 누르거나(double) 칸의 단추를 누른(button) 것처럼 이벤트를 일으킨다.
                        string form = commands[i++], name = commands[i++];
                        int row = int.Parse(commands[i++]), column = int.Parse(commands[i++]);
                        string how = commands[i++];
                        // "button" raises CellEnter and then CellContentClick. "click" raises the
                        // first two of CellEnter, CellClick and CellDoubleClick, and "double"
                        // raises all three.
                        string[] handlers = how == "button" ? new[] { "Grid_CellEnter", "Grid_CellContentClick" }
                            : new[] { "Grid_CellEnter", "Grid_CellClick", "Grid_CellDoubleClick" }.Take(how == "double" ? 3 : 2).ToArray();
                        MainWindowChild.Enqueue(() =>
                        {
                            Form f = Window(form);
                            if (f == null || !f.Visible) return MainWindowChild.StepTime.TotalSeconds > 10 && Fail("no " + form);
                            object sheet = Target(f, name);
                            // The handlers are non-public sheet methods, called by reflection with
                            // a null sender. DataGridViewCellEventArgs takes the column first,
                            // then the row.
                            object[] args = { null, new DataGridViewCellEventArgs(column, row) };
                            foreach (string handler in handlers)
                                typeof(FarPoint.Win.Spread.FpSpread).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sheet, args);
                            Print("pick {0}.{1}@{2},{3} {4}", form, name, row, column, how);
                            return true;
                        });
                    }
                    break;
                case "values":
                    {
                        string form = commands[i++];
                        List<string> names = new List<string>();
                        while (i < commands.Length && commands[i] != ";") names.Add(commands[i++]);
                        // This skips the ";" that ends the name list.
                        i++;
                        MainWindowChild.Enqueue(() =>
                        {
                            Form f = Window(form);
                            // The step waits up to 10 seconds for a visible window. After that, a
                            // closed window prints "closed", and a hidden one still prints its
                            // values.
                            if ((f == null || !f.Visible) && MainWindowChild.StepTime.TotalSeconds < 10) return false;
                            if (f == null) { Print("values {0} closed", form); return true; }
                            Print("values {0} {1}", form, string.Join(" ", names.Select(n =>
                            {
                                string[] at = n.Split('@');
                                object o = Target(f, at[0]);
                                if (at.Length == 1) return n + "=" + Value(o);
                                // "name@row,col" reads a sheet cell; for example, "sheet@2,0" is
                                // row 2, column 0.
                                int[] rc = at[1].Split(',').Select(int.Parse).ToArray();
                                return n + "=" + Cell((FarPoint.Win.Spread.FpSpread)o, rc[0], rc[1]);
                            })));
                            return true;
                        });
                    }
                    break;
                case "key":
                    {
                        // 포커스를 가진 컨트롤이 받은 키처럼 WM_KEYDOWN 을 그 컨트롤의 키 처리에 넣는다.
                        string form = commands[i++], name = commands[i++];
                        // The key name is parsed as a Keys value, for example F4.
                        Keys key = (Keys)Enum.Parse(typeof(Keys), commands[i++]);
                        MainWindowChild.Enqueue(() =>
                        {
                            Form f = Window(form);
                            if (f == null || !MainWindowChild.Ready()) return false;
                            Control control = (Control)Target(f, name);
                            // 0x100 is WM_KEYDOWN, and wParam carries the key code.
                            Message m = Message.Create(control.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
                            object[] args = { m };
                            // ProcessKeyMessage is invoked through Later on the control, as if the
                            // control had focus and received the key.
                            MainWindowChild.Later(control, () => typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, args));
                            Print("key {0}.{1} {2}", form, name, key);
                            return true;
                        });
                    }
                    break;
                case "mouse":
                    {
                        string form = commands[i++];
                        MouseButtons button = (MouseButtons)Enum.Parse(typeof(MouseButtons), commands[i++]);
                        MainWindowChild.Enqueue(() =>
                        {
                            Form f = Window(form);
                            if (f == null || !MainWindowChild.Ready()) return false;
                            // OnMouseDown is raised on the window with one press of the given
                            // button at (2, 2).
                            MainWindowChild.Later(f, () => typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(f, new object[] { new MouseEventArgs(button, 1, 2, 2, 0) }));
                            return true;
                        });
                    }
                    break;
                case "file":
                    {
                        string name = commands[i++], at = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            // Files are read from the fixed WRKSPACE folder. A missing file prints
                            // "missing" and does not stall the queue.
                            string path = @"C:\COSFIM\WRKSPACE\" + name;
                            if (!File.Exists(path)) { Print("file {0} missing", name); return true; }
                            // Lines are trimmed, so a marker such as "#DSS#" matches even when it
                            // has surrounding spaces or a carriage return.
                            string[] lines = MainWindowChild.Text(path).Split('\n').Select(l => l.Trim()).ToArray();
                            // 줄 번호가 아니면 그 글과 같은 줄(#DSS# 같은 표시)의 다음 줄
                            int line;
                            if (!int.TryParse(at, out line)) line = Array.IndexOf(lines, at) + 1;
                            // A marker that is not found gives index 0, which prints "none" unless
                            // the request was literally line "0".
                            Print("file {0}:{1} {2}", name, at, line > 0 || at == "0" ? lines[line] : "none");
                            return true;
                        });
                    }
                    break;
                case "answer":
                    MainWindowChild.Enqueue(() =>
                    {
                        Form box = MessageBox();
                        if (box == null) return MainWindowChild.StepTime.TotalSeconds > 10 && Fail("no message");
                        // The message text is read from the box's msgbox_text field, with newlines
                        // turned into spaces, so it fits on one output line.
                        Print("message {0}", ((string)Field(box, "msgbox_text")).Replace("\n", " "));
                        // The button whose text contains Yes or 예, or equals OK, closes the box.
                        Button yes = MainWindowChild.Find<Button>(box, b => b.Text.Contains("Yes") || b.Text.Contains("예") || b.Text == "OK");
                        MainWindowChild.Later(box, yes.PerformClick);
                        return true;
                    });
                    break;
                case "db":
                    {
                        string query = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            if (!MainWindowChild.Ready()) return false;
                            // The query runs on the main window's private connector, so it sees
                            // the same server that the logged-in window uses.
                            System.Data.DataTable table = ((COSFIM.Provider.BaseProvider)Field(MainWindowChild.MainForm, "connector")).SingleSelectQuery(query, "db");
                            // Fields in a row are joined with "|" and rows with ";", which is how
                            // the test splits them back apart.
                            Print("db {0}", string.Join(";", table.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray))));
                            return true;
                        });
                    }
                    break;
                case "forms":
                    MainWindowChild.Enqueue(() =>
                    {
                        // Only visible forms are listed, by type name, so a window closed by F4
                        // disappears from the next "forms" line.
                        Print("forms {0}", string.Join(",", Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.GetType().Name)));
                        return true;
                    });
                    break;
                case "wait":
                    {
                        double seconds = double.Parse(commands[i++], CultureInfo.InvariantCulture);
                        // The step completes once StepTime reaches the given number of seconds.
                        MainWindowChild.Enqueue(() => MainWindowChild.StepTime.TotalSeconds >= seconds);
                    }
                    break;
                default:
                    // Unknown commands, such as "login", "ws-login", "save" and "exit", go to
                    // ServerLoginChild.Add with the current index.
                    return ServerLoginChild.Add(command, commands, i);
            }
            return i;
        }

        /// <summary>
        /// Fail prints the failure and returns true, so the step counts as done.
        /// </summary>
        private static bool Fail(string text)
        {
            Print("failed {0}", text);
            return true;
        }
    }

    /// <summary>
    /// 주 창의 입력 작업: 주 창의 컨트롤, 수문(예측강우, 보정비율, RDAPS), 기저유량, 방류패턴, 변수(대표 매개변수 포함)를
    /// 사용자처럼 고치고, 저장한 {FileCode}MF.OPT/ALPA.OPT/NDAM.OPT 나 서버의 표에서 그 값을 본다.
    /// </summary>
    [Collection("MainWindow")]
    public class InputJobsTests : IClassFixture<WebServiceFixture>
    {
        private const string Child = "COSFIM.Tests.InputJobsChild";
        private readonly WebServiceFixture fixture;

        public InputJobsTests(WebServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Run passes the command list unchanged to the InputJobsChild process on the given drive
        /// and returns its output lines.
        /// </summary>
        private static string[] Run(string drive, params string[] commands)
        {
            return EngineDrive.Run(typeof(InputJobsChild), drive, commands);
        }

        /// <summary>
        /// 새 드라이브의 ServerInfo.txt 가 웹서비스 대역 서버를 가리키게 한다.
        /// </summary>
        private string ServerDrive()
        {
            string drive = EngineDrive.NewDrive();
            // Only ServerInfo.txt is replaced, which points the drive's login at the fixture's web
            // service.
            File.Copy(fixture.SystemFolder + "ServerInfo.txt", Path.Combine(drive, "COSFIM", "GUI", "SYSTEMFILE", "ServerInfo.txt"), true);
            return drive;
        }

        [Fact]
        public void MainWindowControlsReachTheSavedOptionFilesAndTheShortcutsWork()
        {
            string[] lines = Run(EngineDrive.NewDrive(), "login", "values", "ControlForm", "comboBox_Is", ";",
                "dam", "나래댐", "set", "ControlForm", "comboBox_AnalysisType", "1", "set", "ControlForm", "comboBox_TimeInterval", "1",
                "set", "ControlForm", "numberBox_TotalHour", "24", "set", "ControlForm", "timePicker_Start", "2024070112",
                "set", "ControlForm", "timePicker_Current", "2024070200", "set", "ControlForm", "comboBox_Is", "1",
                "set", "ControlForm", "textBox_Description", "시험", "save",
                "file", "NRMF.OPT", "0", "file", "NRMF.OPT", "1", "file", "NRMF.OPT", "4", "file", "NRMF.OPT", "5", "file", "NRMF.OPT", "7", "file", "NDAM.OPT", "1",
                "set", "ControlForm", "comboBox_ImitationMode", "1", "save", "file", "NDAM.OPT", "1",
                "click", "ControlForm", "button_Year", "values", "ControlForm", "comboBox_DamName", "numberBox_TotalHour", ";",
                "click", "ControlForm", "button_Expand", "values", "ControlForm", "textBox_Description.Multiline", ";",
                "tool", "변수", "forms", "key", "ControlForm", "comboBox_DamName", "F4", "wait", "1", "forms",
                "mouse", "ControlForm", "Right", "wait", "5",
                "set", "ControlForm", "timePicker_Start", "2024070100", "set", "ControlForm", "timePicker_Current", "2024070200",
                "set", "ControlForm", "timePicker_Start", "2024070300", "values", "ControlForm", "timePicker_Current", ";", "exit");
            // 전체/중권역별 콤보는 읽은 수계의 값(전체)을 보인다.
            Assert.Equal("values ControlForm comboBox_Is=0:전체", EngineDrive.Line(lines, "values ControlForm comboBox_Is"));
            // 분석유형 자동보정(O), 시작/끝 시각, 설명, 중권역별(Y), 총연산시간과 시간간격
            Assert.Equal("file NRMF.OPT:0 O 2024 070112 070212 N  시험", EngineDrive.Line(lines, "file NRMF.OPT:0"));
            Assert.Equal("file NRMF.OPT:1 Y", EngineDrive.Line(lines, "file NRMF.OPT:1"));
            Assert.Equal("file NRMF.OPT:4 2024 07 01 12 00", EngineDrive.Line(lines, "file NRMF.OPT:4"));
            Assert.Equal("file NRMF.OPT:5 2024 07 02 00 00", EngineDrive.Line(lines, "file NRMF.OPT:5"));
            Assert.Equal("file NRMF.OPT:7 24 30", EngineDrive.Line(lines, "file NRMF.OPT:7"));
            // The two NDAM.OPT readings come in save order: before and after
            // comboBox_ImitationMode is set to 1.
            Assert.Equal(new[] { "file NDAM.OPT:1 SINGL", "file NDAM.OPT:1 INDEP" }, lines.Where(l => l.StartsWith("file NDAM.OPT:1", StringComparison.Ordinal)));
            // 초기화는 수계를 새로 읽는다(나래댐은 그대로). 확장은 설명 칸을 여러 줄로 연다.
            Assert.StartsWith("values ControlForm comboBox_DamName=", EngineDrive.Line(lines, "values ControlForm comboBox_DamName"));
            Assert.EndsWith(":나래댐 numberBox_TotalHour=24", EngineDrive.Line(lines, "values ControlForm comboBox_DamName"));
            Assert.Equal("values ControlForm textBox_Description.Multiline=True", EngineDrive.Line(lines, "values ControlForm textBox_Description"));
            // 콤보에 포커스가 있을 때의 F4(창닫기)가 열린 변수 창을 닫는다.
            string[] forms = lines.Where(l => l.StartsWith("forms ", StringComparison.Ordinal)).ToArray();
            Assert.Contains("ParameterForm", forms[0]);
            Assert.DoesNotContain("ParameterForm", forms[1]);
            // 주 창의 바탕을 오른쪽 단추로 누르면 수행한다.
            Assert.Contains(lines, l => l.StartsWith("COSFIM: 모형 수행이 끝났습니다", StringComparison.Ordinal));
            // 시작 시각을 현재 시각 뒤로 옮기면 현재 시각도 시작 시각으로 옮겨진다.
            Assert.Equal("values ControlForm timePicker_Current=2024-07-03 00:00", EngineDrive.Line(lines, "values ControlForm timePicker_Current"));
            // Every script ends with "exit". The "ended" line must show the child disposed with no
            // queued steps left.
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void ForecastRainfallAndAlphaEditsAreSaved()
        {
            // The 수문 tool opens ForecastRainfallForm. Its first tab and sheet are edited, the
            // alpha form is filled, and the script saves and reads GRMF.OPT and GRALPA.OPT.
            string[] lines = Run(EngineDrive.NewDrive(), "login", "tool", "수문",
                "values", "ForecastRainfallForm", "tabControl.SelectedTab.Text", "RainForecast.numericUpDown", "radioButton_RDS", "label_IsAlpha", ";",
                "cell", "ForecastRainfallForm", "RainForecast.sheet", "0", "0", "12.5", "cell", "ForecastRainfallForm", "RainForecast.sheet", "0", "1", "3",
                "set", "ForecastRainfallForm", "checkBox_DSS", "True", "set", "ForecastRainfallForm", "textBox_Count", "1",
                "set", "ForecastRainfallForm", "textBox_Rate", "1.5", "set", "ForecastRainfallForm", "radioButton_AVG", "True",
                "click", "ForecastRainfallForm", "button_Alpha", "cell", "AlphaForm", "sheet", "0", "0", "1.2",
                "values", "ForecastRainfallForm", "label_IsAlpha", ";", "save",
                "file", "GRMF.OPT", "6", "file", "GRMF.OPT", "9", "file", "GRMF.OPT", "#DSS#", "file", "GRALPA.OPT", "0", "exit");
            // These are the form's values before any edits, with alpha still 미설정.
            Assert.Equal("values ForecastRainfallForm tabControl.SelectedTab.Text=가람댐 RainForecast.numericUpDown=1 radioButton_RDS=True label_IsAlpha=미설정",
                EngineDrive.Line(lines, "values ForecastRainfallForm tabControl"));
            // 의사결정 횟수는 2 보다 작을 수 없다.
            Assert.Equal("set ForecastRainfallForm.textBox_Count 2 -> 2", EngineDrive.Line(lines, "set ForecastRainfallForm.textBox_Count"));
            Assert.Equal("values ForecastRainfallForm label_IsAlpha=설정", EngineDrive.Line(lines, "values ForecastRainfallForm label_IsAlpha"));
            Assert.Equal("file GRMF.OPT:6 2", EngineDrive.Line(lines, "file GRMF.OPT:6"));
            Assert.Equal("file GRMF.OPT:9 1 12.5 3 3 2024 7 11 0 0", EngineDrive.Line(lines, "file GRMF.OPT:9"));
            Assert.Equal("file GRMF.OPT:#DSS# 2 1.5", EngineDrive.Line(lines, "file GRMF.OPT:#DSS#"));
            Assert.StartsWith("file GRALPA.OPT:0 1.2", EngineDrive.Line(lines, "file GRALPA.OPT"));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void TheRdapsForecastComesFromTheServerAndIsSaved()
        {
            // ServerDrive lets the RDAPS button load the forecast from the fixture's server. The
            // two-second wait gives the load time to fill the sheet.
            string[] lines = Run(ServerDrive(), "ws-login", "admin", "admin",
                "set", "ControlForm", "timePicker_Start", "2024070100", "set", "ControlForm", "timePicker_Current", "2024070200",
                "tool", "수문", "click", "ForecastRainfallForm", "RainForecast.button_RDAPS", "wait", "2",
                "values", "ForecastRainfallForm", "RainForecast.numericUpDown", "RainForecast.sheet@0,0", "RainForecast.sheet@7,0", ";",
                "save", "file", "GRMF.OPT", "9", "exit");
            // 07-02 00시 현재, 최대(75%ile) 예보 24시간: 01시 4.5, 08시 15
            Assert.Equal("values ForecastRainfallForm RainForecast.numericUpDown=24 RainForecast.sheet@0,0=4.5 RainForecast.sheet@7,0=15",
                EngineDrive.Line(lines, "values ForecastRainfallForm"));
            // StartsWith is used because the saved row goes on past these first fields.
            Assert.StartsWith("file GRMF.OPT:9 24 4.5 1 4 2024 7 2 0 0 6 1 4 2024 7 2 1 0 ", EngineDrive.Line(lines, "file GRMF.OPT:9"));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void BaseFlowDischargePatternAndParameterEditsAreSaved()
        {
            string[] lines = Run(EngineDrive.NewDrive(), "login",
                "tool", "기저유량", "values", "BaseFlowForm", "sheet@0,0", "sheet@1,0", "sheet@2,0", ";", "cell", "BaseFlowForm", "sheet", "2", "0", "5.5",
                "tool", "방류패턴", "values", "DischargePatternForm", "tabControl.SelectedTab.Text", "DischargePattern.caseStudy.sheet@1,3", ";",
                "cell", "DischargePatternForm", "DischargePattern.caseStudy.sheet", "1", "3", "100",
                "tool", "변수", "values", "ParameterForm", "parameterControl8.label_Title", "parameterControl8.textBox", ";",
                "set", "ParameterForm", "parameterControl8.textBox", "1.2", "save",
                "file", "GRMF.OPT", "2", "file", "GRMF.OPT", "8", "file", "GRMF.OPT", "13", "exit");
            // These are the values before the edits, read from the freshly opened forms.
            Assert.Equal("values BaseFlowForm sheet@0,0=1 sheet@1,0=1 sheet@2,0=0", EngineDrive.Line(lines, "values BaseFlowForm"));
            Assert.Equal("values DischargePatternForm tabControl.SelectedTab.Text=가람댐 DischargePattern.caseStudy.sheet@1,3=0", EngineDrive.Line(lines, "values DischargePatternForm"));
            Assert.Equal("values ParameterForm parameterControl8.label_Title=K parameterControl8.textBox=1", EngineDrive.Line(lines, "values ParameterForm"));
            // 매개변수 K, 기저유량(소유역 1), Case Study 의 방류량
            Assert.Equal("file GRMF.OPT:2 1.20 1.00 1.00 1.00 1.00 1.00 1.00 1.00", EngineDrive.Line(lines, "file GRMF.OPT:2"));
            Assert.Equal("file GRMF.OPT:8 5.500 0.000 1.000 1.000", EngineDrive.Line(lines, "file GRMF.OPT:8"));
            Assert.Equal("file GRMF.OPT:13 100.000", EngineDrive.Line(lines, "file GRMF.OPT:13"));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void DownstreamMethodsRangeAndFsaAreSaved()
        {
            // Picking dam 0 selects the river whose downstream method combos and FSA form are
            // edited, and SHMF.OPT is read after the save.
            string[] lines = Run(EngineDrive.NewDrive(), "login", "set", "ControlForm", "comboBox_DamName", "0", "tool", "변수",
                "values", "ParameterForm", "parameterSlidForm.cboRFType", "parameterSlidForm.cboChannelType", ";",
                "set", "ParameterForm", "parameterSlidForm.cboRFType", "1", "set", "ParameterForm", "parameterSlidForm.cboChannelType", "1",
                "values", "ParameterForm", "parameterControl12.label_Title", "parameterControl13.label_Title", ";",
                "cell", "ParameterForm", "sprRateParameter", "4", "1", "50",
                "click", "ParameterForm", "button_Fsa", "values", "FsaForm", "sheet@0,0", ";", "cell", "FsaForm", "sheet", "0", "0", "0.75",
                "values", "ParameterForm", "label_IsFsa", ";", "save", "file", "SHMF.OPT", "1", "file", "SHMF.OPT", "2", "file", "SHMF.OPT", "#Fsa#", "exit");
            // 하류의 유효강우/하도추적 방법을 바꾸면 제목이 IA/CN, RMK 로 바뀐다.
            Assert.Equal("values ParameterForm parameterSlidForm.cboRFType=0:F1-Rsa parameterSlidForm.cboChannelType=0:저류함수법", EngineDrive.Line(lines, "values ParameterForm parameterSlidForm"));
            Assert.Equal("values ParameterForm parameterControl12.label_Title=CN parameterControl13.label_Title=RMK", EngineDrive.Line(lines, "values ParameterForm parameterControl12"));
            // CN 은 10 을 넘을 수 없다.
            Assert.Equal("cell ParameterForm.sprRateParameter@4,1 1 -> 10", EngineDrive.Line(lines, "cell ParameterForm"));
            Assert.Equal("values FsaForm sheet@0,0=1", EngineDrive.Line(lines, "values FsaForm"));
            Assert.Equal("values ParameterForm label_IsFsa=설정", EngineDrive.Line(lines, "values ParameterForm label_IsFsa"));
            Assert.Equal("file SHMF.OPT:1 N 2 2 Y", EngineDrive.Line(lines, "file SHMF.OPT:1"));
            Assert.Equal("file SHMF.OPT:2 1.00 1.00 1.00 1.00 10.00 1.00 1.00 1.00", EngineDrive.Line(lines, "file SHMF.OPT:2"));
            Assert.Equal("file SHMF.OPT:#Fsa# 0.75 1.00", EngineDrive.Line(lines, "file SHMF.OPT:#Fsa#"));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void DrawModeStorageDamsAndTheirPatternAreSaved()
        {
            // The storage-dam tab is edited: the 방류후 radio, the power-dam check box, two sheet
            // cells, a cell button pick, a two-step pattern, and pattern values. NDAM.OPT and
            // several SHMF.OPT lines are then read.
            string[] lines = Run(EngineDrive.NewDrive(), "login", "set", "ControlForm", "comboBox_DamName", "0", "tool", "방류패턴",
                "set", "DischargePatternForm", "controlSlideForm.radioButton_방류후", "True",
                "values", "DischargePatternForm", "tabControl.SelectedTab.Text", "powDam.checkBox", ";", "set", "DischargePatternForm", "powDam.checkBox", "True",
                "click", "DischargePatternForm", "powDam.button_DischargePattern", "values", "PowDischargePatternForm", "sprDamStock@0,0", "sprDamStock@2,1", ";",
                "cell", "PowDischargePatternForm", "sprDamStock", "0", "0", "5", "cell", "PowDischargePatternForm", "sprDamStock", "2", "1", "35",
                "pick", "PowDischargePatternForm", "sprDamStock", "6", "0", "button", "set", "PowDischargePatternForm", "numericUpDown", "2",
                "cell", "PowDischargePatternForm", "sprDamStockPattern", "1", "1", "3", "cell", "PowDischargePatternForm", "sprDamStockPattern", "1", "3", "150",
                "cell", "PowDischargePatternForm", "sprDamStockPattern", "2", "1", "4", "cell", "PowDischargePatternForm", "sprDamStockPattern", "2", "4", "20",
                "values", "PowDischargePatternForm", "sprDamStockPattern@2,24", ";", "save", "file", "NDAM.OPT", "#WSP#",
                "file", "SHMF.OPT", "10", "file", "SHMF.OPT", "11", "file", "SHMF.OPT", "12", "file", "SHMF.OPT", "45",
                "file", "SHMF.OPT", "18", "file", "SHMF.OPT", "20", "file", "SHMF.OPT", "21", "file", "SHMF.OPT", "41", "exit");
            Assert.Equal("values DischargePatternForm tabControl.SelectedTab.Text=저류댐 설정 powDam.checkBox=False", EngineDrive.Line(lines, "values DischargePatternForm"));
            // These are the sheet values before the cell edits.
            Assert.Equal("values PowDischargePatternForm sprDamStock@0,0=2 sprDamStock@2,1=1500", EngineDrive.Line(lines, "values PowDischargePatternForm sprDamStock"));
            Assert.Equal("values PowDischargePatternForm sprDamStockPattern@2,24=20", EngineDrive.Line(lines, "values PowDischargePatternForm sprDamStockPattern"));
            // 그리기(방류후), 저류댐 운영(Y)과 현재 시각, 다솜보 도달시간 5, 라온보 최대 35, 다솜보 패턴 2단계
            Assert.Equal("file NDAM.OPT:#WSP# 1", EngineDrive.Line(lines, "file NDAM.OPT"));
            Assert.Equal("file SHMF.OPT:10 2 N N Y", EngineDrive.Line(lines, "file SHMF.OPT:10"));
            Assert.Equal("file SHMF.OPT:11 2024 07 11 00 00 2024 07 11 00 00 2024 07 11 00 00", EngineDrive.Line(lines, "file SHMF.OPT:11"));
            Assert.Equal("file SHMF.OPT:12 5 3", EngineDrive.Line(lines, "file SHMF.OPT:12"));
            Assert.Equal("file SHMF.OPT:45 35.0", EngineDrive.Line(lines, "file SHMF.OPT:45"));
            Assert.Equal("file SHMF.OPT:18 2", EngineDrive.Line(lines, "file SHMF.OPT:18"));
            Assert.Equal("file SHMF.OPT:20 150.0 0.0", EngineDrive.Line(lines, "file SHMF.OPT:20"));
            Assert.Equal("file SHMF.OPT:21 0.0 20.0", EngineDrive.Line(lines, "file SHMF.OPT:21"));
            Assert.Equal("file SHMF.OPT:41 3.0 4.0", EngineDrive.Line(lines, "file SHMF.OPT:41"));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void EachReleasePatternTabIsSavedAsTheDamsPattern()
        {
            // P is the path prefix of the pattern control that holds every release-pattern tab.
            const string P = "DischargePattern.";
            // Technical 의 표는 열이 없을 때 그려지면 대체 Spread 가 멈추므로 단계 수를 먼저 정한다.
            string[] lines = Run(EngineDrive.NewDrive(), "login", "tool", "방류패턴", "set", "DischargePatternForm", P + "technicalA.numericUpDown", "2",
                "set", "DischargePatternForm", P + "TabControl", "1", "set", "DischargePatternForm", P + "technicalA.textBox", "5",
                "set", "DischargePatternForm", P + "technicalA.textBox_WaterLevel", "150.5", "cell", "DischargePatternForm", P + "technicalA.sheet", "0", "1", "300",
                "cell", "DischargePatternForm", P + "technicalA.sheet", "1", "1", "6", "save", "file", "GRMF.OPT", "10", "file", "GRMF.OPT", "11",
                "file", "GRMF.OPT", "12", "file", "GRMF.OPT", "14", "file", "GRMF.OPT", "15", "file", "GRMF.OPT", "16",
                "set", "DischargePatternForm", P + "TabControl", "2", "set", "DischargePatternForm", P + "spillwayRuleCurve.textBox", "7", "save", "file", "GRMF.OPT", "11",
                "set", "DischargePatternForm", P + "TabControl", "3", "set", "DischargePatternForm", P + "rigid.textBox_Rate", "0.5",
                "set", "DischargePatternForm", P + "rigid.textBox", "8", "save", "file", "GRMF.OPT", "11", "file", "GRMF.OPT", "12",
                "set", "DischargePatternForm", P + "TabControl", "4", "set", "DischargePatternForm", P + "autoRom.textBox", "9", "save", "file", "GRMF.OPT", "11",
                "set", "DischargePatternForm", P + "technicalB.numericUpDown", "1",
                "set", "DischargePatternForm", P + "TabControl", "5", "values", "DischargePatternForm", P + "technicalB.label_Title", ";",
                "set", "DischargePatternForm", P + "technicalB.textBox_WaterLevel", "148", "save", "file", "GRMF.OPT", "10", "file", "GRMF.OPT", "11", "exit");
            // The GRMF.OPT lines are kept in output order. The first six come from the Technical A
            // save, and the rest from the later saves, two lines for the Rigid tab.
            string[] file = lines.Where(l => l.StartsWith("file GRMF.OPT:", StringComparison.Ordinal)).ToArray();
            // Technical A(2): 목표수위 150.5, 의사결정 5시간, 2단계 중 둘째 300/6
            Assert.Equal(new[] { "file GRMF.OPT:10 2", "file GRMF.OPT:11 150.50", "file GRMF.OPT:12 5", "file GRMF.OPT:14 2",
                "file GRMF.OPT:15 0.00 300.00", "file GRMF.OPT:16 0.00 6.00" }, file.Take(6));
            // Spillway Rule Curve 7시간, Rigid 0.5 와 8시간, Auto Rom 9시간, Technical B(6)
            Assert.Equal(new[] { "file GRMF.OPT:11 7", "file GRMF.OPT:11 0.50", "file GRMF.OPT:12 8", "file GRMF.OPT:11 9",
                "file GRMF.OPT:10 6", "file GRMF.OPT:11 148.00" }, file.Skip(6));
            Assert.Equal("values DischargePatternForm DischargePattern.technicalB.label_Title=Lowering Water Level for next flood", EngineDrive.Line(lines, "values DischargePatternForm"));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void ATypicalParameterSetIsStoredOnTheServer()
        {
            // The first eight hex digits of a new GUID make the title unique, so the database
            // query and the list search find only this run's row.
            string subject = "시험 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // K is changed to 1.3 and saved on the server under the title. K is then changed to
            // 0.8, the row is found by the title and double-clicked, and the stored set is
            // applied. After the "answer" step the field should read 1.3 again.
            string[] lines = Run(ServerDrive(), "ws-login", "admin", "admin", "tool", "변수",
                "set", "ParameterForm", "parameterControl8.textBox", "1.3", "click", "ParameterForm", "button_Save",
                "set", "ParameterMgrForm", "textBox_Subject", subject, "click", "ParameterMgrForm", "button_Save", "wait", "3",
                "db", "select d.PM1, l.USRID, l.BBSNNM from DUBRPPMLIST l join DUBRPPM d on d.REGDT = l.REGDT where l.TITLE = '" + subject + "'",
                // K 를 바꾼 뒤 제목으로 찾은 목록 행을 두 번 눌러 읽고 적용한다.
                "set", "ParameterForm", "parameterControl8.textBox", "0.8", "click", "ParameterMgrForm", "button_Search", "wait", "1",
                "values", "ParameterMgrForm", "sheet_paramList.ActiveSheet.RowCount", "sheet_paramList@0,2", ";",
                "pick", "ParameterMgrForm", "sheet_paramList", "0", "0", "double", "values", "ParameterMgrForm", "sheet_Parameter@0,1", ";",
                "click", "ParameterMgrForm", "button_Apply", "answer", "values", "ParameterForm", "parameterControl8.textBox", ";",
                "save", "file", "GRMF.OPT", "2", "exit");
            // 목록 행과 가람댐의 매개변수 행들: 고친 K 가 그 하나에 있다.
            Assert.Contains("1.3|admin|가람댐", EngineDrive.Line(lines, "db ").Substring(3).Split(';'));
            // One row is listed because the title is unique. Column 2 shows the dam the set was
            // saved for.
            Assert.Equal("values ParameterMgrForm sheet_paramList.ActiveSheet.RowCount=1 sheet_paramList@0,2=가람댐", EngineDrive.Line(lines, "values ParameterMgrForm sheet_paramList"));
            Assert.Equal("values ParameterMgrForm sheet_Parameter@0,1=1.3", EngineDrive.Line(lines, "values ParameterMgrForm sheet_Parameter"));
            // "answer" printed the confirmation that the apply raised, then closed it with its
            // yes/OK button.
            Assert.Equal("message 적용 완료.", EngineDrive.Line(lines, "message"));
            Assert.Equal("values ParameterForm parameterControl8.textBox=1.3", EngineDrive.Line(lines, "values ParameterForm"));
            Assert.Equal("file GRMF.OPT:2 1.30 1.00 1.00 1.00 1.00 1.00 1.00 1.00", EngineDrive.Line(lines, "file GRMF.OPT:2"));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }
    }
}
