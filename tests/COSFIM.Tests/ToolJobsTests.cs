/*
 * Drives the main window from a command list, the way a user would: through menus, toolbar
 * buttons, grids, dialogs and message boxes. It then checks what the program shows and what it
 * writes to disk. ToolJobsChild.Main hands its arguments to MainWindowChild.Run with Add, and Add
 * turns each command word and the words after it into one or more queued steps. Each step returns
 * false while the window or state it needs is missing, and true once it has acted or printed.
 * Actions that can open a modal form go through MainWindowChild.Later instead of running inside
 * the step. ToolJobsTests runs this child on a fresh drive for each test and compares the printed
 * lines with expected text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static COSFIM.Tests.MainWindowChild;

namespace COSFIM.Tests
{
    /// <summary>
    /// 주 창의 입력 작업을 새 사용자처럼 해 보는 자식 프로그램: <see cref="MainWindowChild"/> 처럼 시작해 로그인한 뒤
    /// 메뉴와 툴바로 창을 열고, 창의 표와 칸을 출력하고, 사용자처럼 고친 값이 저장이나 수행으로 쓴 파일에 닿는지 출력한다.
    /// MainWindowChild 가 모르는 명령 (ws-login, period, search 는 <see cref="ServerLoginChild"/> 의 것을 쓴다):
    ///   tool 항목               도구 메뉴의 항목을 누른다
    ///   button 태그             툴바 단추를 누른다
    ///   menu-state 항목         도구 메뉴 항목이 보이는지 출력한다
    ///   sheet 창 필드           창의 표(필드 이름, * 는 첫 표)를 "sheet 창.필드 셀|셀;..." 로 출력한다
    ///   type 창 필드 행 열 글자  표의 셀에 사용자처럼 글자를 넣는다
    ///   check 창 필드 행 열      표의 확인란을 사용자처럼 누른다
    ///   set 창 필드 값           칸의 값을 바꾼다 (콤보는 번호, 숫자 칸은 값, 확인란은 true/false, 글상자는 글자)
    ///   fields 창 필드,...       칸들의 값을 출력한다
    ///   press 창 글자            글자가 같은 단추를 누른다
    ///   click 창 필드            필드 이름의 단추를 누른다
    ///   close 창                 창을 닫는다
    ///   box                     메시지 상자를 기다려 문구를 출력하고 닫는다
    ///   file 경로                파일의 줄을 "file 이름 줄|줄|..." 로 출력한다 (없으면 "file 이름 none")
    ///   run                     파일 > 수행을 누르고 수행이 끝나기를 기다린다
    ///   graph 시트 항목          검색 창의 시트와 관측소(항목 번호)를 고르고 그래프 단추를 누른다
    ///   chart 창                 차트 창의 계열을 출력한다
    ///   dialog 경로 단추         파일 대화상자에 경로를 넣고 단추(Save/Open)를 누른다
    /// </summary>
    public static class ToolJobsChild
    {

        public static int Main(string[] commands)
        {
            // Add is the handler for command words that MainWindowChild.Run does not handle
            // itself; its return value is the index of the next command word.
            return MainWindowChild.Run(commands, Add);
        }

        /// <summary>
        /// 이름이 name 인 보이는 창 (없으면 null)
        /// </summary>
        private static Form Window(string name)
        {
            // Open can return a form that exists but is hidden, so only a visible one counts;
            // returning null makes the calling step return false and wait.
            Form form = MainWindowChild.Open(name);
            return form != null && form.Visible ? form : null;
        }

        private static Form MessageBox()
        {
            // The box is matched by the runtime type name, not a type reference; disposed or
            // hidden forms are skipped, so a box that has just been closed is not found again.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && !f.IsDisposed && f.Visible);
        }

        private static FarPoint.Win.Spread.FpSpread Spread(Form form, string field)
        {
            // "*" takes whichever FpSpread Find reaches first, for forms with one table; any other
            // value is resolved through Named as a control name or a form field.
            return field == "*" ? MainWindowChild.Find<FarPoint.Win.Spread.FpSpread>(form, s => true) : (FarPoint.Win.Spread.FpSpread)Named(form, field);
        }

        /// <summary>
        /// 창 안에서 이름이 name 인 컨트롤 (창에 딸린 사용자 컨트롤 안도 찾는다), 없으면 창의 필드
        /// </summary>
        private static Control Named(Form form, string name)
        {
            // The control search runs first, so a control with that Name, even inside a nested
            // user control, wins over a form field of the same name; Field is only the fallback.
            return MainWindowChild.Find<Control>(form, c => c.Name == name) ?? (Control)Field(form, name);
        }

        /// <summary>
        /// 표가 보이는 격자: 셀을 사용자처럼 고치는 곳
        /// </summary>
        private static DataGridView Grid(FarPoint.Win.Spread.FpSpread spread)
        {
            // Edits go through the DataGridView inside the spread, so the grid's editing events
            // fire as they do when a user types; the first grid Find returns is used.
            return MainWindowChild.Find<DataGridView>(spread, g => true);
        }

        /// <summary>
        /// Parses one command: i starts at the word after the command, each case advances i over
        /// its fixed number of arguments, and the new i is returned. For example, "type
        /// ConnectionForm sprOptimize 2 0 5" consumes five words and "check" one fewer.
        /// </summary>
        private static int Add(string command, string[] commands, int i)
        {
            switch (command)
            {
                case "tool":
                    {
                        string text = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            // Menu and toolbar commands wait only for MainWindowChild.Ready, not
                            // for any particular window.
                            if (!MainWindowChild.Ready()) return false;
                            ToolStripMenuItem item = MainWindowChild.Menu("도구(&T)", text);
                            // The click is deferred through Later so that a form the item opens
                            // does not block this step.
                            MainWindowChild.Later(MainWindowChild.MainForm, item.PerformClick);
                            return true;
                        });
                    }
                    break;
                case "menu-state":
                    {
                        string text = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            if (!MainWindowChild.Ready()) return false;
                            // Available is false for an item the program has hidden; the options
                            // test expects False for the password item when logged in offline.
                            Print("menu-state {0} {1}", text, MainWindowChild.Menu("도구(&T)", text).Available);
                            return true;
                        });
                    }
                    break;
                case "button":
                    {
                        string tag = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            if (!MainWindowChild.Ready()) return false;
                            // The argument is the button's tag, such as 연계 or 조절효과 in the tests.
                            MainWindowChild.ClickToolBar(tag);
                            return true;
                        });
                    }
                    break;
                case "sheet":
                    {
                        string name = commands[i++], field = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Window(name);
                            if (form == null) return false;
                            // Only the spread's active sheet is printed; other sheets of a
                            // multi-sheet spread are not.
                            FarPoint.Win.Spread.SheetView sheet = Spread(form, field).ActiveSheet;
                            // Cell Text is printed row by row, with "|" between cells and ";"
                            // between rows. Newlines in header text become spaces, so each table
                            // fits on one output line. An empty sheet prints nothing after the
                            // name, as in "sheet FluxCorrectionForm.* ".
                            string cells = string.Join(";", Enumerable.Range(0, sheet.RowCount).Select(r =>
                                string.Join("|", Enumerable.Range(0, sheet.ColumnCount).Select(c => sheet.Cells[r, c].Text.Replace("\n", " ")))));
                            Print("sheet {0}.{1} {2}", name, field, cells);
                            return true;
                        });
                    }
                    break;
                case "type":
                case "check":
                    {
                        string name = commands[i++], field = commands[i++];
                        int row = int.Parse(commands[i++]), column = int.Parse(commands[i++]);
                        // "check" has no text argument; a null text selects the checkbox branch
                        // below.
                        string text = command == "type" ? commands[i++] : null;
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Window(name);
                            if (form == null) return false;
                            DataGridView grid = Grid(Spread(form, field));
                            // 표의 행이 격자에 옮겨진 뒤에 고친다.
                            if (grid.RowCount <= row) return false;
                            // 고친 값이 메시지 상자를 띄울 수 있으므로 틱 밖에서 고친다.
                            MainWindowChild.Later(grid, () =>
                            {
                                // The DataGridView indexer takes the column first, while commands
                                // give the row first; making the cell current lets BeginEdit open
                                // the editor on it.
                                DataGridViewCell cell = grid[column, row];
                                grid.CurrentCell = cell;
                                if (text != null)
                                {
                                    // BeginEdit(true) opens the cell's editing control, its Text
                                    // is replaced, and EndEdit commits it, so validation and
                                    // value-changed handlers run as they do for typing; a rejected
                                    // value such as "abc" in BaobsForm can raise a box.
                                    grid.BeginEdit(true);
                                    grid.EditingControl.Text = text;
                                    grid.EndEdit();
                                }
                                else
                                {
                                    // 확인란을 누른 것처럼: 편집 값을 뒤집고 CellContentClick 을 일으킨다.
                                    grid.BeginEdit(false);
                                    IDataGridViewEditingCell editing = (IDataGridViewEditingCell)cell;
                                    // The editing value is the check cell's formatted value;
                                    // Convert.ToBoolean lets it be flipped, so False becomes True.
                                    editing.EditingCellFormattedValue = !Convert.ToBoolean(editing.EditingCellFormattedValue);
                                    // OnCellContentClick is protected, so reflection invokes it to
                                    // raise CellContentClick with this cell's coordinates, and
                                    // subscribed handlers run as for a mouse click.
                                    typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
                                    // EndEdit comes after the event so the flipped value is
                                    // committed to the cell.
                                    grid.EndEdit();
                                }
                            });
                            return true;
                        });
                    }
                    break;
                case "set":
                    {
                        string name = commands[i++], field = commands[i++], value = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Window(name);
                            if (form == null) return false;
                            Control control = Named(form, field);
                            // Setting a value can fire change handlers that open boxes, so this
                            // runs through Later like the grid edits.
                            MainWindowChild.Later(form, () =>
                            {
                                // The value string is read according to the control type: a combo
                                // takes an item index, a NumericUpDown takes a decimal parsed with
                                // the invariant culture so "1.25" works under any locale, and a
                                // CheckBox takes "true" or "false". Anything else gets the text as
                                // is, including the empty string used in the textBox_Range step.
                                if (control is ComboBox) ((ComboBox)control).SelectedIndex = int.Parse(value);
                                else if (control is NumericUpDown) ((NumericUpDown)control).Value = decimal.Parse(value, CultureInfo.InvariantCulture);
                                else if (control is CheckBox) ((CheckBox)control).Checked = bool.Parse(value);
                                else control.Text = value;
                            });
                            return true;
                        });
                    }
                    break;
                case "fields":
                    {
                        string name = commands[i++];
                        string[] fields = commands[i++].Split(',');
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Window(name);
                            if (form == null) return false;
                            // Prints "field=value" pairs separated by spaces, e.g.
                            // "numericUpDown_Size=12 textBox_ViewProcess=" when the text is empty.
                            Print("fields {0} {1}", name, string.Join(" ", fields.Select(f =>
                            {
                                Control control = Named(form, f);
                                // A NumericUpDown prints its decimal Value and a CheckBox its
                                // Checked state; other controls print Text, so a combo shows the
                                // selected item's text, e.g. GOLDEN SEARCH, not its index.
                                object value = control is NumericUpDown ? (object)((NumericUpDown)control).Value
                                    : control is CheckBox ? (object)((CheckBox)control).Checked : control.Text;
                                return f + "=" + value;
                            })));
                            return true;
                        });
                    }
                    break;
                case "press":
                case "click":
                    {
                        string name = commands[i++], text = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Window(name);
                            if (form == null) return false;
                            // "press" looks for a Button whose Text equals the argument, such as
                            // 확인 or 적용; "click" treats the argument as a control or field name,
                            // such as button_Optim.
                            Button button = command == "press" ? MainWindowChild.Find<Button>(form, b => b.Text == text) : (Button)Named(form, text);
                            MainWindowChild.Later(form, button.PerformClick);
                            return true;
                        });
                    }
                    break;
                case "close":
                    {
                        string name = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Window(name);
                            if (form == null) return false;
                            // Close is deferred so that a closing handler that shows a box does
                            // not block the step.
                            MainWindowChild.Later(form, form.Close);
                            return true;
                        });
                        // A second step waits until the window is gone, so a following command for
                        // the same name, such as reopening ConfigForm, does not find the closing
                        // instance.
                        MainWindowChild.Enqueue(() => Window(name) == null);
                    }
                    break;
                case "box":
                    MainWindowChild.Enqueue(() =>
                    {
                        Form box = MessageBox();
                        if (box == null) return false;
                        // Mono 의 메시지 상자는 문구를 msgbox_text 에 두고 직접 그린다.
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        // When that field is absent, the box's own Text is printed instead.
                        Print("box {0}", text != null ? (string)text.GetValue(box) : box.Text);
                        // Setting DialogResult on the modal box closes it; OK is used whatever
                        // buttons the box shows.
                        MainWindowChild.Later(box, () => box.DialogResult = DialogResult.OK);
                        return true;
                    });
                    // Waits until no visible box remains, so a box raised by the next action is
                    // not mistaken for this one.
                    MainWindowChild.Enqueue(() => MessageBox() == null);
                    break;
                case "file":
                    {
                        string path = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            // 저장이나 수행이 쓰기를 마치도록 잠깐 기다린다.
                            if (MainWindowChild.StepTime.TotalSeconds < 1) return false;
                            // Only the part after the last backslash is printed, so
                            // C:\COSFIM\WRKSPACE\SHsce.OPT appears as "file SHsce.OPT ...". The
                            // file's lines are joined with "|", and a missing file prints "none".
                            string name = path.Substring(path.LastIndexOf('\\') + 1);
                            Print("file {0} {1}", name, File.Exists(path) ? MainWindowChild.Text(path).Replace("\n", "|") : "none");
                            return true;
                        });
                    }
                    break;
                case "run":
                    MainWindowChild.Enqueue(() =>
                    {
                        if (!MainWindowChild.Ready()) return false;
                        // Clicks 파일 > 수행 through Later, because a run can open boxes.
                        MainWindowChild.Later(MainWindowChild.MainForm, MainWindowChild.Menu("파일(&F)", "수행").PerformClick);
                        return true;
                    });
                    MainWindowChild.Enqueue(() =>
                    {
                        // The run counts as done only when all of these hold: at least two seconds
                        // have passed in this step, runThread exists and has finished, and the
                        // toolbar Run button is enabled again. A null thread means the run has not
                        // started yet.
                        Thread thread = (Thread)Field(MainWindowChild.MainForm, "runThread");
                        bool enabled = ((ToolBarButton)Field(MainWindowChild.MainForm, "toolBarButton_Run")).Enabled;
                        if (MainWindowChild.StepTime.TotalSeconds < 2 || thread == null || thread.IsAlive || !enabled) return false;
                        Print("run done");
                        return true;
                    });
                    break;
                case "graph":
                    {
                        int sheetIndex = int.Parse(commands[i++]), item = int.Parse(commands[i++]);
                        MainWindowChild.Enqueue(() =>
                        {
                            // Graphs come from the DataForm search window: the active sheet index
                            // picks the kind of data and the combo index picks the station; for
                            // example, "graph 2 1" in the admin test produces the 발전방류 chart.
                            Form form = Window("DataForm");
                            if (form == null) return false;
                            ((FarPoint.Win.Spread.FpSpread)Field(form, "sheet")).ActiveSheetIndex = sheetIndex;
                            ((ComboBox)Field(form, "comboBox_NameList")).SelectedIndex = item;
                            MainWindowChild.Later(form, ((Button)Field(form, "button_ShowGraph")).PerformClick);
                            return true;
                        });
                    }
                    break;
                case "chart":
                    {
                        string name = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Window(name);
                            if (form == null) return false;
                            Steema.TeeChart.TChart chart = (Steema.TeeChart.TChart)Field(form, "chart");
                            // Each series prints as title:count:last Y value, using the invariant
                            // culture, or "-" when the series is empty, with series joined by ";".
                            // For example, "관측우량:25:9" is 25 points ending at 9.
                            Print("chart {0} [{1}] {2}", name, form.Text, string.Join(";", chart.Series.Cast<Steema.TeeChart.Styles.Series>().Select(s =>
                                s.Title + ":" + s.Count + ":" + (s.Count > 0 ? s.YValues[s.Count - 1].ToString(CultureInfo.InvariantCulture) : "-"))));
                            return true;
                        });
                    }
                    break;
                case "dialog":
                    {
                        string path = commands[i++], text = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            // Mono 의 파일 대화상자: 두 번째 콤보가 파일 이름 칸이다.
                            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm" && f.Visible);
                            if (dialog == null) return false;
                            dialog.Controls.OfType<ComboBox>().ElementAt(1).Text = path;
                            // The button caption must match exactly, so the argument is Save or
                            // Open as the dialog shows it.
                            Button button = dialog.Controls.OfType<Button>().First(b => b.Text == text);
                            MainWindowChild.Later(dialog, button.PerformClick);
                            return true;
                        });
                    }
                    break;
                default:
                    // Any other word is passed to ServerLoginChild.Add with the same index, and
                    // the index it returns is used unchanged.
                    return ServerLoginChild.Add(command, commands, i);
            }
            return i;
        }
    }

    /// <summary>
    /// 주 창의 입력 작업: 연계, 조절효과, 도구 메뉴의 창들, 검색 창의 그래프와 엑셀 출력/읽기.
    /// 작업마다 새 드라이브에서 프로그램을 시작해 로그인하고(OffLine, 검색은 웹서비스의 admin), 창에 수계의 값이 보이는지,
    /// 고친 값이 저장이나 수행이 쓴 파일 또는 다시 연 창에 닿는지 본다.
    /// </summary>
    [Collection("MainWindow")]
    public class ToolJobsTests : IClassFixture<WebServiceFixture>
    {
        /// <summary>
        /// A Windows-style path as the program sees it on the test drive; the "file" commands join
        /// it with a file name.
        /// </summary>
        private const string Work = @"C:\COSFIM\WRKSPACE\";
        private readonly WebServiceFixture fixture;

        public ToolJobsTests(WebServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Runs ToolJobsChild against the given drive; a second call on the same drive sees the
        /// files the first one wrote, which the linked-operation test relies on.
        /// </summary>
        private static string[] Run(string drive, params string[] commands)
        {
            return EngineDrive.Run(typeof(ToolJobsChild), drive, commands);
        }

        private static string[] Lines(string[] lines, string prefix)
        {
            // Ordinal prefix match that keeps output order, for kinds of line that are printed
            // more than once.
            return lines.Where(l => l.StartsWith(prefix, StringComparison.Ordinal)).ToArray();
        }

        [Fact]
        public void LinkedOperationFormsWriteBacusAndSceFilesThatTheNextStartReadsBack()
        {
            string drive = EngineDrive.NewDrive();
            // In order: open 연계, print both tables, and edit the optimise and multi-dam tables.
            // Then open the optimisation, control point and connected-dam forms from
            // ConnectionForm, edit each one, save, and print the three option files.
            string[] lines = Run(drive, "login",
                "button", "연계", "sheet", "ConnectionForm", "sprMultyDam", "sheet", "ConnectionForm", "sprOptimize",
                "type", "ConnectionForm", "sprOptimize", "2", "0", "5", "check", "ConnectionForm", "sprMultyDam", "2", "2",
                "set", "ConnectionForm", "checkBox", "true", "click", "ConnectionForm", "button_Optim",
                "sheet", "OptimForm", "sheet_Index", "type", "OptimForm", "sheet", "1", "0", "2000", "type", "OptimForm", "sheet_WL", "0", "1", "13",
                "click", "ConnectionForm", "button_Detail", "sheet", "ControlPointForm", "spr", "type", "ControlPointForm", "spr", "1", "2", "800",
                "click", "ConnectionForm", "button_DamDetail", "type", "ConnectedDamForm", "spr", "1", "3", "140.5",
                "save", "file", Work + "SHBACUS_IN.OPT", "file", Work + "SHsce.OPT", "file", Work + "NDAM.OPT", "exit");

            // 모의연계로 바뀐 뒤 한 번 눌러 열린 창에 수계의 댐과 조절지점
            Assert.Equal("sheet ConnectionForm.sprMultyDam |연계운영 여부|여수로 방류;가람댐|True|False;나래댐|True|False", EngineDrive.Line(lines, "sheet ConnectionForm.sprMultyDam"));
            // Before the edit, the dam's optimise row reads 0.000|0.000; the restart below expects
            // 5.000 there after 5 was typed into row 2, column 0.
            Assert.StartsWith("sheet ConnectionForm.sprOptimize 댐|;방류증가율(%)|수위증가량(m);0.000|0.000;", EngineDrive.Line(lines, "sheet ConnectionForm.sprOptimize"));
            // These index rows match the 150.5 151 152 and 120 121 122 lines later written to
            // SHsce.OPT.
            Assert.Equal("sheet OptimForm.sheet_Index 150.5|151|152;120|121|122", EngineDrive.Line(lines, "sheet OptimForm.sheet_Index"));
            Assert.Equal("sheet ControlPointForm.spr ||시범교;조절지점 목표유량(㎥/s)||0;목표유량 감소계수||0;댐방류 도달시간(hr)|가람댐|0;|나래댐|0",
                EngineDrive.Line(lines, "sheet ControlPointForm.spr"));
            // 저장이 쓴 BACUS_IN.OPT: 최적방류, 목표유량 800, 계수 5, 나래댐 인덱스 수위 140.5 / sce.OPT: 2000 과 하도 13
            string[] bacus = EngineDrive.Line(lines, "file SHBACUS_IN.OPT").Substring("file SHBACUS_IN.OPT ".Length).Split('|');
            // The typed values land here: 800 from ControlPointForm row 1, column 2; 5 from
            // sprOptimize row 2, column 0; and 140.50 from ConnectedDamForm row 1, column 3. Only
            // the first nine trimmed lines are compared.
            Assert.Equal(new[] { "OPTIM", "N", "800", "0", "0", "0", "5 0.000 0 0", "Y Y", "0.00 140.50" }, bacus.Take(9).Select(l => l.Trim()));
            // 2000 comes from OptimForm sheet row 1, column 0, and the 13 in "2 7 13" from
            // sheet_WL row 0, column 1; each line is trimmed before joining.
            Assert.Equal("file SHsce.OPT 2000 10 0.001 5 1234 1|4 3 5 2 1 0|2 7 13|150.5 151 152|120 121 122|100 200 300|50 60 70",
                string.Join("|", EngineDrive.Line(lines, "file SHsce.OPT").Split('|').Select(l => l.Trim())));
            Assert.StartsWith("file NDAM.OPT ", EngineDrive.Line(lines, "file NDAM.OPT"));
            // "steps left=0" shows that no queued step was left waiting when the program ended.
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));

            // 다음 시작은 WRKSPACE 의 BACUS_IN.OPT 를 읽는다: 다시 연 창에 고친 값
            lines = Run(drive, "login", "button", "연계", "sheet", "ConnectionForm", "sprOptimize", "sheet", "ConnectionForm", "sprMultyDam",
                "click", "ConnectionForm", "button_Detail", "sheet", "ControlPointForm", "spr", "exit");
            Assert.StartsWith("sheet ConnectionForm.sprOptimize 댐|;방류증가율(%)|수위증가량(m);5.000|0.000;", EngineDrive.Line(lines, "sheet ConnectionForm.sprOptimize"));
            Assert.Equal("sheet ConnectionForm.sprMultyDam |연계운영 여부|여수로 방류;가람댐|True|False;나래댐|True|False", EngineDrive.Line(lines, "sheet ConnectionForm.sprMultyDam"));
            // The reopened control point form shows 800, the value typed in the first run and
            // saved.
            Assert.Contains("조절지점 목표유량(㎥/s)||800;", EngineDrive.Line(lines, "sheet ControlPointForm.spr"));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void RegulationEffectOfARegulatingDamIsSavedAndANonRegulatingDamIsRefused()
        {
            string drive = EngineDrive.NewDrive();
            // After the 가람댐 checks, switching to 나래댐 and pressing 조절효과 raises a refusal box. Then
            // comboBox_ImitationMode index 1 gives a FloodForm with two rows, and row 1 is checked
            // before SHMF.OPT is saved.
            string[] lines = Run(drive, "login", "button", "조절효과", "sheet", "FloodForm", "sheet", "check", "FloodForm", "sheet", "0", "0",
                "sheet", "FloodForm", "sheet", "save", "file", Work + "GRMF.OPT", "close", "FloodForm",
                "dam", "나래댐", "button", "조절효과", "box",
                "set", "ControlForm", "comboBox_ImitationMode", "1", "button", "조절효과", "sheet", "FloodForm", "sheet", "check", "FloodForm", "sheet", "1", "0", "save", "file", Work + "SHMF.OPT", "exit");

            // 가람댐(DAM.SPEC 의 REG Y, 대상 나래댐): 대상마다 한 줄, 누른 값이 GRMF.OPT 첫 줄의 끝에
            string[] sheets = Lines(lines, "sheet FloodForm.sheet ");
            // Three prints: the single row before the check, True after it, and two rows in
            // whole-system mode.
            Assert.Equal(new[] { "sheet FloodForm.sheet False", "sheet FloodForm.sheet True", "sheet FloodForm.sheet False;False" }, sheets);
            Assert.EndsWith(" Y", EngineDrive.Line(lines, "file GRMF.OPT").Split('|')[0].TrimEnd());
            // 나래댐(REG N)은 대상이 아니다.
            Assert.Equal("box 홍수조절효과 산정 대상이 아닙니다.", EngineDrive.Line(lines, "box "));
            // 수계 전체: 댐마다 한 줄, 하류의 SHMF.OPT 첫 줄에 "N Y"
            Assert.EndsWith(" N Y", EngineDrive.Line(lines, "file SHMF.OPT").Split('|')[0].TrimEnd());
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void OptionsUserDamsOptimisationAndPasswordForms()
        {
            string drive = EngineDrive.NewDrive();
            // Each section reopens its form after editing to see which values were kept.
            string[] lines = Run(drive, "login",
                // 옵션: 글꼴 크기와 보기 프로그램, 다시 연 창과 주 창의 설명 칸
                "tool", "옵션(&O)", "fields", "ConfigForm", "numericUpDown_Size,textBox_ViewProcess",
                "set", "ConfigForm", "numericUpDown_Size", "14", "set", "ConfigForm", "textBox_ViewProcess", "/usr/bin/viewer", "press", "ConfigForm", "적용",
                "close", "ConfigForm", "tool", "옵션(&O)", "fields", "ConfigForm", "numericUpDown_Size,textBox_ViewProcess", "close", "ConfigForm",
                // 최적화 옵션: 설치 트리의 파일로 열고, 고친 값을 바로 쓴다. 빈 구간은 쓰지 않는다.
                "file", @"C:\COSFIM\blc\OPTMZ.BLC", "tool", "최적화 옵션(&T)", "fields", "OptmzForm", "comboBox_Method,comboBox_Function",
                "set", "OptmzForm", "comboBox_Method", "2", "set", "OptmzForm", "comboBox_Function", "1", "set", "OptmzForm", "textBox_Range", "24",
                "set", "OptmzForm", "textBox_Range", "", "file", @"C:\COSFIM\blc\OPTMZ.BLC", "close", "OptmzForm",
                "tool", "최적화 옵션(&T)", "fields", "OptmzForm", "comboBox_Method,comboBox_Function,textBox_Range", "close", "OptmzForm",
                // 사용자댐 설정: DAM.SPEC 의 댐, 고른 댐은 사용자 수계의 수행에서 blc\NDAM.ORD 로
                "tool", "사용자댐 설정(&D)", "sheet", "DamOrderForm", "sheet", "check", "DamOrderForm", "sheet", "1", "1", "sheet", "DamOrderForm", "sheet",
                "set", "ControlForm", "comboBox_waterSystem", "0", "run", "file", @"C:\COSFIM\blc\NDAM.ORD",
                // 비밀번호 변경: 오프라인에서는 메뉴가 숨고, 창의 확인은 서버 로그인을 요구한다.
                "menu-state", "비밀번호 변경(&P)", "tool", "비밀번호 변경(&P)", "press", "PasswordForm", "확인", "box", "close", "PasswordForm", "exit");

            // The first open shows size 12 and an empty viewer; after 적용 and reopening, the form
            // shows 14 and the typed path.
            Assert.Equal("fields ConfigForm numericUpDown_Size=12 textBox_ViewProcess=", Lines(lines, "fields ConfigForm")[0]);
            Assert.Equal("fields ConfigForm numericUpDown_Size=14 textBox_ViewProcess=/usr/bin/viewer", Lines(lines, "fields ConfigForm")[1]);

            string[] optimize = Lines(lines, "file OPTMZ.BLC");
            // The file's first number is 1 before any change and 3 after combo index 2 is chosen.
            // The range 24 is written, and clearing the box afterwards leaves 24 in both the file
            // and the reopened form.
            Assert.StartsWith("file OPTMZ.BLC 1   !/// 최적화 옵션 선택", optimize[0]);
            Assert.Equal("fields OptmzForm comboBox_Method=GOLDEN SEARCH comboBox_Function=전구간 표준오차", Lines(lines, "fields OptmzForm")[0]);
            Assert.StartsWith("file OPTMZ.BLC 3   !/// 최적화 옵션 선택", optimize[1]);
            Assert.Contains("|2   24   !///", optimize[1]);
            Assert.Equal("fields OptmzForm comboBox_Method=SCE METHOD comboBox_Function=구간 평균 표준오차 textBox_Range=24", Lines(lines, "fields OptmzForm")[1]);

            // Checking row 1, column 1 marks 나래댐; the run with water system index 0 then writes
            // the NDAM.ORD content expected below.
            Assert.Equal(new[] { "sheet DamOrderForm.sheet 가람댐|;나래댐|", "sheet DamOrderForm.sheet 가람댐|;나래댐|True" }, Lines(lines, "sheet DamOrderForm.sheet"));
            Assert.Equal("run done", EngineDrive.Line(lines, "run "));
            Assert.Equal("file NDAM.ORD 1|1002", EngineDrive.Line(lines, "file NDAM.ORD").TrimEnd());

            Assert.Equal("menu-state 비밀번호 변경(&P) False", EngineDrive.Line(lines, "menu-state"));
            Assert.Equal("box 서버에 로그인한 뒤에 비밀번호를 바꿀 수 있습니다.", EngineDrive.Line(lines, "box "));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void FlowCorrectionExternalInflowsAndRubberDamReachTheirFiles()
        {
            string drive = EngineDrive.NewDrive();
            // Flux correction: setting the numeric box to 1 gives row 0, which gets 2 in column 0
            // and 1.25 in column 1; GRMF.OPT shows these as "2 1.25" under #Qalpha#.
            string[] lines = Run(drive, "login",
                // 유량보정계수: 가람댐의 하도 2 에 1.25
                "tool", "유량보정계수 설정(&C)", "sheet", "FluxCorrectionForm", "*", "set", "FluxCorrectionForm", "numericUpDown", "1",
                "type", "FluxCorrectionForm", "*", "0", "0", "2", "type", "FluxCorrectionForm", "*", "0", "1", "1.25", "sheet", "FluxCorrectionForm", "*",
                // 하도별 방류량/유입량, 소유역별 관측우량/유량
                "tool", "하도 및 소유역별 외부유입량 입력", "click", "SpecialInputForm", "button_Outerrel", "click", "SpecialInputForm", "button_Outerin",
                "click", "SpecialInputForm", "button_Baobs", "click", "SpecialInputForm", "button_Basefl", "sheet", "BaobsForm", "*",
                "set", "OuterrelForm", "numericUpDown", "2", "type", "OuterrelForm", "*", "0", "0", "12.5", "type", "OuterrelForm", "*", "1", "1", "30",
                "set", "OuterInForm", "numericUpDown", "2", "type", "OuterInForm", "*", "0", "0", "12.5",
                "type", "BaobsForm", "*", "0", "0", "3.5", "type", "BaobsForm", "*", "0", "1", "abc", "box", "sheet", "BaobsForm", "*",
                "set", "BaseflForm", "numericUpDown", "2", "type", "BaseflForm", "*", "0", "0", "12.5",
                "fields", "SpecialInputForm", "checkBox_Outerrel,checkBox_Outerin,checkBox_Baobs,checkBox_Basefl",
                // 시범강의 댐에는 라바보가 없다.
                "tool", "라바댐 높이 지정", "box",
                "save", "file", Work + "GRMF.OPT", "file", Work + "GR_BAOBS.DAT", "file", Work + "GR_BASEFL.DAT", "exit");

            // Before the numeric box is set, the table prints no cells; afterwards it has the one
            // edited row.
            Assert.Equal(new[] { "sheet FluxCorrectionForm.* ", "sheet FluxCorrectionForm.* 2|1.25" }, Lines(lines, "sheet FluxCorrectionForm"));
            // 관측우량: 소유역 둘, 처음엔 -999 (값 없음). 숫자가 아닌 값은 알리고 0 으로 고친다.
            Assert.Equal(new[] { "sheet BaobsForm.* -999|-999", "sheet BaobsForm.* 3.5|0" }, Lines(lines, "sheet BaobsForm"));
            Assert.Equal("box 오류값 입력이 발생하였습니다. 0으로 자동 보정합니다.", Lines(lines, "box ")[0]);
            // All four check boxes are True once data has been entered in each sub-form.
            Assert.Equal("fields SpecialInputForm checkBox_Outerrel=True checkBox_Outerin=True checkBox_Baobs=True checkBox_Basefl=True", EngineDrive.Line(lines, "fields SpecialInputForm"));
            Assert.Equal("box 라바보가 없는 시설이므로 입력창을 열지않습니다!", Lines(lines, "box ")[1]);
            // 저장이 쓴 파일: MF.OPT 의 보정계수, 하도 유입량과 방류량, 소유역의 관측우량과 유량
            string option = string.Join("|", EngineDrive.Line(lines, "file GRMF.OPT").Split('|').Select(l => l.Trim()));
            // Cells that were not typed are written as 0: #OUTERREL has "1 12.5 0" and "2 0 30"
            // from its two typed cells.
            Assert.Contains("|#Qalpha#|1|2 1.25|", option);
            Assert.Contains("|#OUTERIN|1|1|2|1 12.5|2 0|", option);
            Assert.EndsWith("|#OUTERREL|2|1 12.5 0|2 0 30", option);
            Assert.Equal("file GR_BAOBS.DAT 1|1 3.5 0", EngineDrive.Line(lines, "file GR_BAOBS.DAT"));
            Assert.Equal("file GR_BASEFL.DAT 1|2|1 12.5|2 0", EngineDrive.Line(lines, "file GR_BASEFL.DAT"));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));

            // 라바보가 있는 수계(DAM.SPEC 의 LABA 가 높이): 가람댐 탭에서 고친 높이와 지속시간이 MF.OPT 에
            drive = EngineDrive.NewDrive();
            string spec = Path.Combine(drive, "COSFIM", "GUI", "DAM.SPEC");
            // The replacement text is the same length as the text it replaces, so the rest of the
            // 가람댐 line keeps its position; all other lines are written back unchanged.
            File.WriteAllLines(spec, File.ReadAllLines(spec).Select(l => l.StartsWith("1000  가람댐", StringComparison.Ordinal) ? l.Replace(" Y   -1   0 ", " Y   3.5  0 ") : l));
            lines = Run(drive, "login", "tool", "라바댐 높이 지정", "sheet", "LavaForm", "*",
                "type", "LavaForm", "*", "1", "2", "4.2", "type", "LavaForm", "*", "1", "1", "6", "sheet", "LavaForm", "*",
                "save", "file", Work + "GRMF.OPT", "exit");
            // At first the second row shows the DAM.SPEC height 3.500. Typing 6 into column 1 and
            // 4.2 into column 2 of row 1 changes its time to 06:00 and its height to 4.200.
            Assert.Equal(new[] { "sheet LavaForm.* 24/07/11 00:00||;24/07/11 00:00|0.0|3.500", "sheet LavaForm.* 24/07/11 00:00||;24/07/11 06:00|6.0|4.200" },
                Lines(lines, "sheet LavaForm"));
            // Element 10 of the split, the eleventh line of the file, holds the edited values.
            Assert.Equal("1 1 6 4.2", EngineDrive.Line(lines, "file GRMF.OPT").Split('|')[10].Trim());
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void AdministratorSearchChartsExportAndImportAndThePasswordFormOverTheWebService()
        {
            string drive = EngineDrive.NewDrive();
            // Copied from the fixture's system folder over the drive's own ServerInfo.txt before
            // ws-login runs.
            File.Copy(fixture.SystemFolder + "ServerInfo.txt", Path.Combine(drive, "COSFIM", "GUI", "SYSTEMFILE", "ServerInfo.txt"), true);
            // The export goes into the drive's parent folder; the same path is typed into both the
            // save and the open dialog.
            string export = Path.Combine(Path.GetDirectoryName(drive), "수문자료.xls");
            // The period 2024070100 to 2024070200 gives the 25 hourly points seen in every chart
            // below.
            string[] lines = Run(drive, "ws-login", "admin", "admin", "period", "2024070100", "2024070200", "search",
                // 강우(가람), 수위(가람교), 가람댐의 댐수위와 발전방류 그래프
                "graph", "0", "0", "chart", "RFChartForm", "graph", "1", "0", "chart", "WLChartForm",
                "graph", "2", "1", "chart", "FluxChartForm", "graph", "2", "0", "chart", "WLChartForm",
                // 엑셀 출력(Spread 의 SaveExcel)과 읽기(Jet OLEDB 이므로 Mono 에서는 읽기 실패를 알린다)
                "graph", "0", "0", "click", "DataForm", "button_SaveExcelFile", "dialog", export, "Save",
                "click", "DataForm", "button_LoadExcel", "dialog", export, "Open", "box",
                // 비밀번호 변경: 틀린 현재 비밀번호, 다른 확인, 그리고 admin 을 v1pass 로 바꾸면 창이 닫힌다.
                "tool", "비밀번호 변경(&P)", "set", "PasswordForm", "textBox_Current", "wrong", "press", "PasswordForm", "확인", "box",
                "set", "PasswordForm", "textBox_Current", "admin", "set", "PasswordForm", "textBox_New", "v1pass", "set", "PasswordForm", "textBox_Confirm", "new2",
                "press", "PasswordForm", "확인", "box", "set", "PasswordForm", "textBox_Confirm", "v1pass", "press", "PasswordForm", "확인", "box", "exit");

            // DB 의 비밀번호가 바뀌었다. 다른 시험이 admin/admin 으로 로그인하므로 되돌린다.
            var provider = fixture.CreateProvider();
            Assert.True(provider.Connect());
            // The new password is read first and restored before the assertion, so a failed Equal
            // cannot leave admin with v1pass for later tests.
            var user = provider.SingleSelectQuery("select USRPW from DUBUSRIF where USRID = ?", "사용자", "admin");
            Assert.True(provider.SingleUpdateQuery("update DUBUSRIF set USRPW = ? where USRID = ?", "admin", "admin"));
            Assert.Equal("v1pass", user.Rows[0]["USRPW"]);

            string[] charts = Lines(lines, "chart ");
            Assert.Equal(new[]
            {
                "chart RFChartForm [가람 강우자료] 관측우량:25:9;누가우량:25:31.5",
                "chart WLChartForm [가람교 수위자료] 수위:25:3.27",
                "chart FluxChartForm [발전방류 유량자료] 유량:25:120",
                "chart WLChartForm [댐수위 수위자료] 수위:25:146.43",
            }, charts);

            // 출력한 파일: 시트마다 조회한 표의 자료 셀
            DRARODOR.Excel2003.ExcelObject book = new DRARODOR.Excel2003.ExcelObject(export);
            try
            {
                // Three sheets were written; book[1] is the rain sheet, with times in column 1
                // running from 07-01 00:00 in row 1 to 07-02 00:00 in row 25, and its last 관측우량 of
                // 9 matches the chart.
                Assert.Equal(3, book.Count);
                DRARODOR.Excel2003.ExcelSheet rain = book[1];
                Assert.Equal("강우관측소", rain.Name);
                Assert.Equal("2024-07-01 00:00", rain[1, 1]);
                Assert.Equal("2024-07-02 00:00", rain[25, 1]);
                Assert.Equal(9.0, rain[25, 2]);
                Assert.Equal(7.2, rain[25, 3]);
                rain.Dispose();
            }
            finally
            {
                // The workbook is disposed in finally, so this runs even when an assertion above
                // throws.
                book.Dispose(true);
            }

            string[] boxes = Lines(lines, "box ");
            // The boxes follow the command order: the Excel read failure, the wrong current
            // password, the mismatched confirmation, and finally the success box shown before the
            // password form closes.
            Assert.Equal(new[]
            {
                "box 읽기 실패! 올바른 입력자료를 선택하시기 바랍니다.",
                "box 현재 비밀번호가 올바르지 않습니다.",
                "box 새 비밀번호와 확인이 같지 않습니다.",
                "box 비밀번호를 바꾸었습니다.",
            }, boxes);
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }
    }
}
