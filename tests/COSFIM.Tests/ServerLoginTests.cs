/*
 * Signs in to the main program against the web-service server that the fixture provides, then
 * checks menus by permission, login failure messages, the SPEC/BLC files received after login, the
 * search window's tables, and saving an edited value. ServerLoginChild turns script commands into
 * queued steps for MainWindowChild.Run; the steps reach the login form, main form, data form and
 * message boxes through non-public fields. ServerLoginTests copies the fixture's ServerInfo.txt
 * into a fresh drive, runs the child with a script and asserts on the printed lines. The Old
 * timestamp links two commands. ws-login backdates the local SPEC and BLC files to it, and
 * downloads counts any newer file as received, so ws-login must run before downloads.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static COSFIM.Tests.MainWindowChild;

namespace COSFIM.Tests
{
    /// <summary>
    /// 주 프로그램을 Program.Main 처럼 시작하고(MainWindowChild), 웹서비스 대역 서버로 로그인해 주 창과 검색 창을 쓰는 자식 프로그램.
    /// MainWindowChild 가 모르는 명령을 여기서 단계로 바꾼다:
    ///   ws-login ID 비밀번호   로그인 창에서 WebService 를 고르고 ID 와 비밀번호를 넣어 확인을 누른다
    ///   message               로그인 실패 문구를 기다려 출력한다
    ///   menus                 제목과 권한에 따른 도구 메뉴 항목을 출력한다
    ///   downloads             로그인 뒤 서버에서 받아 쓴 SPEC, BLC 파일을 출력한다
    ///   period 시작 현재       주 창의 시작/현재 시각을 고른다 (yyyyMMddHH)
    ///   search                검색 단추(툴바)를 눌러 수문자료 창을 열고 읽은 표를 출력한다
    ///   edit 시트 행 열 값      수문자료 창의 셀을 고친다
    ///   apply                 DB저장을 누르고 확인 창에 예를 답한 뒤 저장 완료를 기다린다
    ///   db 쿼리                주 창의 연결로 서버에서 읽은 첫 값을 출력한다
    /// </summary>
    public static class ServerLoginChild
    {
        /// <summary>
        /// Baseline modification time; any SPEC or BLC file later than this was written after login
        /// began.
        /// </summary>
        private static readonly DateTime Old = new DateTime(2000, 1, 1);

        /// <summary>
        /// Add is called for each command that Run does not handle itself.
        /// </summary>
        public static int Main(string[] commands)
        {
            return MainWindowChild.Run(commands, Add);
        }

        /// <summary>
        /// 열린 메시지 상자 (Mono 의 MessageBoxForm)
        /// </summary>
        private static Form MessageBox()
        {
            // Disposed boxes are skipped as well as hidden ones, so a box that has just been
            // answered is not found again.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && !f.IsDisposed && f.Visible);
        }

        /// <summary>
        /// 메시지 상자를 result 로 닫고 그 문구를 돌려준다.
        /// </summary>
        private static string Answer(Form box, DialogResult result)
        {
            // Mono 의 메시지 상자는 문구를 msgbox_text 에 두고 직접 그린다.
            System.Reflection.FieldInfo field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // Falls back to the form title when the msgbox_text field is missing.
            string text = field != null ? (string)field.GetValue(box) : box.Text;
            // Setting DialogResult on a modal form closes it. The assignment is handed to Later on
            // the box instead of being made inside the step.
            MainWindowChild.Later(box, () => box.DialogResult = result);
            return text;
        }

        private static Form DataForm()
        {
            return MainWindowChild.Open("DataForm");
        }

        internal static int Add(string command, string[] commands, int i)
        {
            // Like RunChild.Add, each case consumes its arguments and returns the index of the
            // next command.
            switch (command)
            {
                case "ws-login":
                    {
                        string id = commands[i++], password = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form login = MainWindowChild.Open("LoginForm");
                            if (login == null || !login.Visible) return false;
                            ComboBox server = (ComboBox)Field(login, "comboBox_Server");
                            // Selects the item whose text is "WebService". First throws if the
                            // combo has no such entry.
                            server.SelectedIndex = Enumerable.Range(0, server.Items.Count).First(k => server.GetItemText(server.Items[k]) == "WebService");
                            ((TextBox)Field(login, "textBox_ID")).Text = id;
                            ((TextBox)Field(login, "textBox_PWD")).Text = password;
                            Form progress = (Form)Field(login, "pForm");
                            // Clears the progress form's text so the message step can only match a
                            // failure text from this attempt, not one left over from an earlier
                            // login.
                            if (progress != null) progress.Text = string.Empty;
                            // 받은 파일을 알아보도록 로컬 SPEC, BLC 파일의 수정 시각을 옛날로 둔다.
                            foreach (string file in Directory.GetFiles(@"C:\COSFIM\GUI\", "*.SPEC").Concat(Directory.GetFiles(@"C:\COSFIM\blc\", "*.BLC")))
                                File.SetLastWriteTime(file, Old);
                            Print("ws-login {0} server={1} db={2}", id, server.Text, ((ComboBox)Field(login, "comboBox_DB")).Text);
                            // The accept button is clicked through Later on the login form, after
                            // the printed line has been written.
                            MainWindowChild.Later(login, ((Button)Field(login, "button_Accept")).PerformClick);
                            return true;
                        });
                    }
                    break;
                case "message":
                    MainWindowChild.Enqueue(() =>
                    {
                        Form login = MainWindowChild.Open("LoginForm");
                        Form progress = login == null ? null : (Form)Field(login, "pForm");
                        // Polls without a time limit until the progress text starts with "로그인 실패".
                        if (progress == null || !progress.Text.StartsWith("로그인 실패", StringComparison.Ordinal)) return false;
                        // login-open reports whether the login form is still shown after the
                        // failure; both failure cases in the tests expect True.
                        Print("message {0} login-open={1}", progress.Text, login.Visible);
                        // 사용자가 창의 × 로 닫듯이 닫는다 (Mono 에서 둘 다 WM_CLOSE, CloseReason.UserClosing).
                        progress.Close();
                        return true;
                    });
                    break;
                case "menus":
                    MainWindowChild.Enqueue(() =>
                    {
                        if (!MainWindowChild.Ready()) return false;
                        Form main = MainWindowChild.MainForm;
                        // messagebox=False means no message box was open when the main window
                        // became ready.
                        Print("title {0} messagebox={1}", main.Text, MessageBox() != null);
                        // Five tool menu items are read by field name, and Available shows whether
                        // the signed-in user may use each one. An administrator gets all of them;
                        // a normal user only gets password change.
                        foreach (string name in new[] { "사용자관리UToolStripMenuItem", "블럭파일관리BToolStripMenuItem", "모식도유역도관리ToolStripMenuItem", "사용자댐설정DToolStripMenuItem", "비밀번호변경PToolStripMenuItem" })
                        {
                            ToolStripItem item = (ToolStripItem)Field(main, name);
                            Print("menu {0} {1}", item.Text, item.Available);
                        }
                        return true;
                    });
                    break;
                case "downloads":
                    MainWindowChild.Enqueue(() =>
                    {
                        if (!MainWindowChild.Ready()) return false;
                        // bin/tests/COSFIM.Tests.dll 에서 저장소의 설치 트리로
                        string root = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(typeof(ServerLoginChild).Assembly.Location)));
                        // The installed tree under the repository holds the copies that the
                        // server's files are compared with.
                        string tree = Path.Combine(root, "COSFIM", "drive", "COSFIM");
                        foreach (string[] place in new[] { new[] { @"C:\COSFIM\GUI\", "GUI", "*.SPEC" }, new[] { @"C:\COSFIM\blc\", "blc", "*.BLC" } })
                        {
                            // Files newer than Old are taken as received from the server, sorted
                            // ordinally by name.
                            string[] written = Directory.GetFiles(place[0], place[2])
                                .Where(f => File.GetLastWriteTime(f) > Old)
                                .Select(f => Path.GetFileName(f)).OrderBy(f => f, StringComparer.Ordinal).ToArray();
                            // Each received file must equal its copy in the tree byte for byte.
                            // All is true when no files were received, so an empty list still
                            // prints same=True.
                            bool same = written.All(f => File.ReadAllBytes(place[0] + f).SequenceEqual(File.ReadAllBytes(Path.Combine(tree, place[1], f))));
                            Print("downloaded {0} {1} same={2}", place[1], string.Join(",", written), same);
                        }
                        return true;
                    });
                    break;
                case "period":
                    {
                        string start = commands[i++], current = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            if (!MainWindowChild.Ready()) return false;
                            Form main = MainWindowChild.MainForm;
                            foreach (string[] pair in new[] { new[] { "timePicker_Start", start }, new[] { "timePicker_Current", current } })
                            {
                                object picker = Field(main, pair[0]);
                                // "2024070100" parses to 2024-07-01 00:00. Any other shape makes
                                // ParseExact throw.
                                DateTime time = DateTime.ParseExact(pair[1], "yyyyMMddHH", CultureInfo.InvariantCulture);
                                // Each picker's SimpleDateTime property is set through reflection.
                                picker.GetType().GetProperty("SimpleDateTime").SetValue(picker, new DRARODOR.Data.SimpleDateTime(time), null);
                            }
                            COSFIM.Data.River river = ((COSFIM.Data.RiverSet)Field(main, "riverSet")).CurrentRiver;
                            // Prints the current river's resulting period, time unit and data
                            // name, which shows how the main window took the new times.
                            Print("period {0:yyyy-MM-dd HH:mm} {1:yyyy-MM-dd HH:mm} unit={2} data={3}", river.StartTime.Date, river.CurrentTime.Date, river.TimeUnit, river.CurrentData.Name);
                            return true;
                        });
                    }
                    break;
                case "search":
                    MainWindowChild.Enqueue(() =>
                    {
                        if (!MainWindowChild.Ready()) return false;
                        Form form = DataForm();
                        // Clearing the DataSet of an already open data form makes the next step
                        // wait for a new search result instead of reading the previous one.
                        if (form != null) form.GetType().GetProperty("DataSet").SetValue(form, null, null);
                        // 툴바의 검색 단추를 누른 것처럼 ButtonClick 을 일으킨다.
                        MainWindowChild.ClickToolBar("검색");
                        return true;
                    });
                    MainWindowChild.Enqueue(() =>
                    {
                        Form form = DataForm();
                        // Polls until the data form is visible and holds a DataSet.
                        DataSet data = form == null ? null : (DataSet)form.GetType().GetProperty("DataSet").GetValue(form, null);
                        if (data == null || !form.Visible) return false;
                        // Each table prints its first row, row 3 and last row, so every table
                        // needs at least four rows.
                        foreach (DataTable table in data.Tables)
                            Print("table {0} rows={1} columns={2} first={3} r3={4} last={5}", table.TableName, table.Rows.Count,
                                string.Join(",", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)),
                                Row(table.Rows[0]), Row(table.Rows[3]), Row(table.Rows[table.Rows.Count - 1]));
                        return true;
                    });
                    break;
                case "edit":
                    {
                        // The arguments are sheet index, row, column and the new value, with the
                        // value parsed in the invariant culture.
                        int sheetIndex = int.Parse(commands[i++]), row = int.Parse(commands[i++]), column = int.Parse(commands[i++]);
                        double value = double.Parse(commands[i++], CultureInfo.InvariantCulture);
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = DataForm();
                            if (form == null) return false;
                            FarPoint.Win.Spread.FpSpread sheet = (FarPoint.Win.Spread.FpSpread)Field(form, "sheet");
                            sheet.ActiveSheetIndex = sheetIndex;
                            // The old value is kept only for the printed line.
                            object before = sheet.ActiveSheet.Cells[row, column].Value;
                            sheet.ActiveSheet.Cells[row, column].Value = value;
                            // Prints sheet name, the row's column 0 value, the column header
                            // label, old and new values, and whether the apply button is enabled,
                            // e.g. "edit 강우관측소 2024-07-01 03:00 나래: 0 -> 12.5 apply=True".
                            Print("edit {0} {1} {2}: {3} -> {4} apply={5}", sheet.ActiveSheet.SheetName, sheet.ActiveSheet.Cells[row, 0].Value,
                                sheet.ActiveSheet.ColumnHeader.Columns[column].Label, Number(before), Number(sheet.ActiveSheet.Cells[row, column].Value),
                                ((Button)Field(form, "button_Apply")).Enabled);
                            return true;
                        });
                    }
                    break;
                // Three steps: click DB저장, answer Yes to the confirmation, then acknowledge the
                // save notice with OK.
                case "apply":
                    MainWindowChild.Enqueue(() =>
                    {
                        Form form = DataForm();
                        if (form == null) return false;
                        MainWindowChild.Later(form, ((Button)Field(form, "button_Apply")).PerformClick);
                        return true;
                    });
                    MainWindowChild.Enqueue(() =>
                    {
                        Form box = MessageBox();
                        if (box == null) return false;
                        Print("ask {0}", Answer(box, DialogResult.Yes));
                        return true;
                    });
                    MainWindowChild.Enqueue(() =>
                    {
                        Form box = MessageBox();
                        if (box == null) return false;
                        Print("saved {0}", Answer(box, DialogResult.OK));
                        return true;
                    });
                    break;
                case "db":
                    {
                        // 주 창의 연결로 서버의 값을 직접 읽는다.
                        string query = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            if (!MainWindowChild.Ready()) return false;
                            // Runs the query over the main window's own connector and prints the
                            // first cell of the result.
                            DataTable table = ((COSFIM.Provider.BaseProvider)Field(MainWindowChild.MainForm, "connector")).SingleSelectQuery(query, "db");
                            Print("db {0}", Number(table.Rows[0][0]));
                            return true;
                        });
                    }
                    break;
                default:
                    throw new ArgumentException(command);
            }
            return i;
        }

        private static string Number(object value)
        {
            // Null and DBNull print "null". Other values are formatted with up to three decimals
            // in the invariant culture, e.g. 12.5 gives "12.5", 0 gives "0" and 3.270 gives
            // "3.27".
            return value == null || value is DBNull ? "null" : Convert.ToDouble(value).ToString("0.###", CultureInfo.InvariantCulture);
        }

        private static string Row(DataRow row)
        {
            // The first column is printed as it is, followed by at most the next three columns as
            // numbers, all joined by "|", e.g. "2024-07-01 00:00|0|0".
            return row[0] + "|" + string.Join("|", row.ItemArray.Skip(1).Take(3).Select(Number));
        }
    }

    /// <summary>
    /// 주 프로그램이 웹서비스 대역 서버(run.sh 가 띄운 것, COSFIM_WS_SERVICEIP)로 로그인한다: 관리자와 일반 사용자의 메뉴,
    /// 틀린 비밀번호와 없는 ID 의 문구, 로그인 뒤 받은 SPEC/BLC 파일, 검색 창의 강우/수위/댐 표, 고친 값의 저장과 다시 읽기.
    /// </summary>
    public class ServerLoginTests : IClassFixture<WebServiceFixture>
    {
        private readonly WebServiceFixture fixture;

        public ServerLoginTests(WebServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// 새 드라이브의 ServerInfo.txt 가 이 서버를 가리키게 한다.
        /// </summary>
        private string NewDrive()
        {
            string drive = EngineDrive.NewDrive();
            // Overwrites the drive's ServerInfo.txt with the fixture's copy so the program
            // connects to the fixture's server.
            File.Copy(fixture.SystemFolder + "ServerInfo.txt", Path.Combine(drive, "COSFIM", "GUI", "SYSTEMFILE", "ServerInfo.txt"), true);
            return drive;
        }

        [Fact]
        public void AdministratorSearchesTheServersDataAndAnEditIsReadBack()
        {
            // Reads the stored value of the cell that the script edits, so each db line shows what
            // the server holds after an apply.
            const string Query = "select HRRF from DUBHRRF where OBSDH = '2024070103' and RFOBSCD = '3002001'";
            // The script searches three times with an edit-apply-read between searches: the first
            // edit sets 12.5 and the second restores 0.
            string[] lines = EngineDrive.Run(typeof(ServerLoginChild), NewDrive(),
                "ws-login", "admin", "admin", "menus", "downloads", "period", "2024070100", "2024070200", "search",
                "edit", "0", "3", "2", "12.5", "apply", "db", Query, "search",
                "edit", "0", "3", "2", "0", "apply", "db", Query, "search", "exit");

            Assert.Equal("ws-login admin server=WebService db=COSFIM", EngineDrive.Line(lines, "ws-login"));
            // 서버의 버전(0.0.0.0)이 프로그램보다 새롭지 않으므로 업데이트를 묻지 않는다.
            Assert.Equal("title COSFIM Ver 0.0.0.0 - Web Service (COSFIM) messagebox=False", EngineDrive.Line(lines, "title"));
            Assert.Contains("menu 사용자관리(&U) True", lines);
            Assert.Contains("menu 블럭파일관리(&B) True", lines);
            Assert.Contains("menu 모식도,유역도 관리 True", lines);
            Assert.Contains("menu 사용자댐 설정(&D) True", lines);
            // 단독 모드의 가람댐: 수계 공통 SPEC 과 가람댐의 BLC 를 서버에서 받는다.
            Assert.Equal("downloaded GUI DAM.SPEC,RADAR.SPEC,WLCONST_L.SPEC,WLCONST_U.SPEC,WLOBS.SPEC same=True", EngineDrive.Line(lines, "downloaded GUI"));
            Assert.Equal("downloaded blc GRMF.BLC same=True", EngineDrive.Line(lines, "downloaded blc"));
            Assert.Equal("period 2024-07-01 00:00 2024-07-02 00:00 unit=60 data=가람댐", EngineDrive.Line(lines, "period"));

            // 검색마다 강우, 수위, 가람댐 표
            string[] tables = lines.Where(l => l.StartsWith("table ", StringComparison.Ordinal)).ToArray();
            // Three searches of three tables each give nine table lines. Index 3 is the rain table
            // from the second search and index 6 from the third.
            Assert.Equal(9, tables.Length);
            const string Rain = "table 강우관측소 rows=25 columns=월일시분,가람,나래 first=2024-07-01 00:00|0|0 r3=2024-07-01 03:00|0|0 last=2024-07-02 00:00|9|7.2";
            Assert.Equal(Rain, tables[0]);
            Assert.Equal("table 수위관측소 rows=25 columns=월일시분,가람교 first=2024-07-01 00:00|2.1 r3=2024-07-01 03:00|2.1 last=2024-07-02 00:00|3.27", tables[1]);
            Assert.StartsWith("table 가람댐 rows=25 columns=월일시분,댐수위,발전방류,", tables[2]);
            Assert.EndsWith(" last=2024-07-02 00:00|146.43|120|0", tables[2]);

            // 고친 값은 확인 뒤 서버에 저장되고 다음 검색에서 다시 읽힌다. 되돌린 값도 같다.
            string[] edits = lines.Where(l => l.StartsWith("edit ", StringComparison.Ordinal)).ToArray();
            Assert.Equal(new[] { "edit 강우관측소 2024-07-01 03:00 나래: 0 -> 12.5 apply=True", "edit 강우관측소 2024-07-01 03:00 나래: 12.5 -> 0 apply=True" }, edits);
            Assert.Equal(2, lines.Count(l => l == "ask 수문자료 정말로 수정 하시겠습니까?"));
            Assert.Equal(2, lines.Count(l => l == "saved 저장 완료!"));
            Assert.Equal(new[] { "db 12.5", "db 0" }, lines.Where(l => l.StartsWith("db ", StringComparison.Ordinal)));
            Assert.Equal(Rain.Replace("r3=2024-07-01 03:00|0|0", "r3=2024-07-01 03:00|0|12.5"), tables[3]);
            Assert.Equal(Rain, tables[6]);
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void WrongPasswordAndUnknownIdShowTheirMessagesAndANormalUserHasNoAdministratorMenus()
        {
            // Two failed attempts come before the successful one, each followed by its message
            // step. The login form stays open between attempts, so the same script can keep
            // signing in.
            string[] lines = EngineDrive.Run(typeof(ServerLoginChild), NewDrive(),
                "ws-login", "normal", "wrong", "message", "ws-login", "nobody", "normal", "message", "ws-login", "normal", "normal", "menus", "exit");

            string[] messages = lines.Where(l => l.StartsWith("message ", StringComparison.Ordinal)).ToArray();
            Assert.Equal(new[] { "message 로그인 실패 - 암호가 올바르지 않습니다. login-open=True", "message 로그인 실패 - 아이디가 존재하지 않습니다. login-open=True" }, messages);
            Assert.Equal("title COSFIM Ver 0.0.0.0 - Web Service (COSFIM) messagebox=False", EngineDrive.Line(lines, "title"));
            Assert.Contains("menu 사용자관리(&U) False", lines);
            Assert.Contains("menu 블럭파일관리(&B) False", lines);
            Assert.Contains("menu 모식도,유역도 관리 False", lines);
            Assert.Contains("menu 사용자댐 설정(&D) False", lines);
            Assert.Contains("menu 비밀번호 변경(&P) True", lines);
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }
    }
}
