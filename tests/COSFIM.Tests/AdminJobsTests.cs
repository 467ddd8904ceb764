/*
 * Drives the main window through scripted commands and checks its save, admin and help features
 * end to end. AdminJobsChild.Add turns each command and its arguments into one or more steps
 * queued on MainWindowChild. Each step is a lambda that returns false while the window state it
 * needs is not there yet. The steps reach private fields, handlers and properties of the forms
 * through reflection. Unknown commands are passed to RunChild and then to ServerLoginChild.
 * AdminJobsTests creates a drive, runs the child with a login prefix and an exit suffix, and
 * asserts on the printed lines, while FileServerFixture sets proxy variables in the environment
 * first.
 */
using System;
using System.Data;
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
    /// 주 창의 저장, 관리, 도움말 작업을 사용자처럼 하는 자식 프로그램. <see cref="MainWindowChild"/> 로 시작하고,
    /// 모르는 명령은 RunChild(수행, 모식도, 그래프)와 ServerLoginChild(ws-login 등)에 넘긴다. 이 클래스의 명령:
    ///   box 답                 열린 메시지 상자의 문구를 출력하고 답(ok, yes, no)으로 닫는다
    ///   sql 쿼리               주 창의 연결로 서버에서 읽은 첫 행을 출력한다
    ///   opt                    툴바의 Opt저장 단추로 OptForm 을 연다
    ///   opt-save 주제           주제를 넣고 저장한다 (빈 주제면 문구가 뜬다)
    ///   opt-list               검색하고 목록을 출력한다
    ///   opt-pick 주제           목록에서 주제의 행을 누른다
    ///   opt-image              그래프 보기: GraphImageForm 의 그림 크기를 출력한다
    ///   opt-apply              적용: 받은 입력 파일을 작업 폴더에 푼다
    ///   opt-delete             삭제 (확인 상자는 box 로 답한다)
    ///   users / user-new ID 이름 / user-power ID 댐 / user-delete ID   사용자관리와 댐별 권한
    ///   blc / blc-list / blc-upload 변동사항 / blc-pick 변동사항 / blc-download / blc-show / blc-delete   블럭파일관리
    ///   dia / dia-upload 파일코드 변동사항 / dia-list / dia-pick 변동사항 / dia-show / dia-delete        모식도,유역도 관리
    ///   close 창이름           열린 창을 닫는다
    ///   trace                  Ctrl+L 의 로그 보기 창을 열고 내용을 출력한다
    ///   about / manual / update   도움말 메뉴의 정보, 내용, 업데이트 확인
    /// </summary>
    public static class AdminJobsChild
    {
        /// <summary>
        /// Binding flags covering instance, static, public and non-public members; Call, the
        /// message box text lookup and the fallback dispatch use them so private fields and
        /// handlers are reachable.
        /// </summary>
        private static readonly BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Entry point of the child program: it hands the command list to MainWindowChild.Run with
        /// Add as the parser for each command, and returns whatever Run returns.
        /// </summary>
        public static int Main(string[] commands)
        {
            return MainWindowChild.Run(commands, Add);
        }

        private static Form Main_
        {
            // Main window started by MainWindowChild; the menu, toolbar, connector and Ctrl+L
            // steps all act on it.
            get { return MainWindowChild.MainForm; }
        }

        private static COSFIM.Provider.BaseProvider Connector
        {
            // Reads the main window's private connector field as a BaseProvider, so the sql
            // command queries through the same connection the logged-in window uses.
            get { return (COSFIM.Provider.BaseProvider)Field(Main_, "connector"); }
        }

        /// <summary>
        /// 비공개 메서드를 부른다.
        /// </summary>
        private static object Call(object o, string name, params object[] args)
        {
            // Walks from the runtime type up through each base type, because GetMethods on a
            // derived type does not list private methods declared in a base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                // Matches on name and parameter count only; with overloads of equal arity the
                // first one returned wins, and argument types are only checked by Invoke.
                MethodInfo method = t.GetMethods(Any).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
                if (method != null) return method.Invoke(o, args);
            }
            // Reached only when no type in the chain declares a matching method.
            throw new MissingMethodException(o.GetType().Name, name);
        }

        /// <summary>
        /// 보이는 메시지 상자 (Mono 의 MessageBoxForm)
        /// </summary>
        private static Form Box()
        {
            // Matches by type name, so no reference to the box class is needed; disposed or hidden
            // instances still in OpenForms are skipped, and with several visible boxes the first
            // in OpenForms order is returned.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && !f.IsDisposed && f.Visible);
        }

        private static Form Visible(string name)
        {
            // Open may return a form that exists but is hidden; treating that as null lets a step
            // wait until the form is actually shown.
            Form form = MainWindowChild.Open(name);
            return form != null && form.Visible ? form : null;
        }

        internal static FarPoint.Win.Spread.SheetView Sheet(Form form, string name)
        {
            // The named field holds the spread control, and only its active sheet is returned.
            return ((FarPoint.Win.Spread.FpSpread)Field(form, name)).ActiveSheet;
        }

        /// <summary>
        /// 시트의 행들을 "|" 로 이은 줄로
        /// </summary>
        internal static string Rows(FarPoint.Win.Spread.SheetView sheet, params int[] columns)
        {
            // Cells are joined with "|" and rows with ";", e.g. two rows whose columns 0 and 3
            // hold a,b and c,d give "a|b;c|d"; an empty sheet gives an empty string, and display
            // Text is used rather than Value.
            return string.Join(";", Enumerable.Range(0, sheet.RowCount).Select(r => string.Join("|", columns.Select(c => sheet.Cells[r, c].Text))));
        }

        /// <summary>
        /// 시트에서 column 이 text 인 행 (없으면 -1)
        /// </summary>
        private static int RowOf(FarPoint.Win.Spread.SheetView sheet, int column, string text)
        {
            // DefaultIfEmpty turns the missing case into -1 instead of an exception; with
            // duplicate matches the lowest row index is returned.
            return Enumerable.Range(0, sheet.RowCount).Where(r => sheet.Cells[r, column].Text == text).DefaultIfEmpty(-1).First();
        }

        /// <summary>
        /// 사용자가 셀을 누른 것처럼 CellClick 을 일으킨다.
        /// </summary>
        internal static void ClickCell(Form form, string sheetName, int row, int column, bool twice)
        {
            FarPoint.Win.Spread.FpSpread spread = (FarPoint.Win.Spread.FpSpread)Field(form, sheetName);
            // DataGridViewCellEventArgs takes the column first and then the row, the reverse of
            // this method's parameter order.
            DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(column, row);
            // The handlers are invoked by name with a null sender, in the order enter, click, then
            // optionally double-click, like the events of a real mouse click on the cell.
            Call(spread, "Grid_CellEnter", null, e);
            Call(spread, "Grid_CellClick", null, e);
            if (twice) Call(spread, "Grid_CellDoubleClick", null, e);
        }

        /// <summary>
        /// 단추를 틱이 끝난 뒤 누른다.
        /// </summary>
        private static void Press(Form form, string button)
        {
            // Reads the private button field and queues its PerformClick through Later, so the
            // current step can finish before the click's handler runs.
            MainWindowChild.Later(form, ((Button)Field(form, button)).PerformClick);
        }

        /// <summary>
        /// 진행 창을 쓰는 작업이 끝날 때까지 기다린다.
        /// </summary>
        private static bool Idle(Form form, string progress)
        {
            Form p = (Form)Field(form, progress);
            // Both conditions must hold: at least one second of StepTime must pass, and the
            // progress form field must be null or hidden.
            return MainWindowChild.StepTime.TotalSeconds > 1 && (p == null || !p.Visible);
        }

        /// <summary>
        /// Parses one command whose name is already consumed: i points at its first argument, each
        /// argument read advances i, and the returned index tells the caller where the next command
        /// starts. Each case only queues steps, and nothing touches the window while parsing.
        /// </summary>
        internal static int Add(string command, string[] commands, int i)
        {
            switch (command)
            {
                case "box":
                    {
                        // The answer is captured at parse time, but the box it answers may only
                        // appear after earlier steps run, so the box is looked up inside the step.
                        string answer = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form box = Box();
                            // No visible box yet, so the step is not done.
                            if (box == null) return false;
                            // Prefers the box's private msgbox_text field when its type has one
                            // and falls back to the title in Text; line breaks are removed so the
                            // message prints as one line.
                            FieldInfo field = box.GetType().GetField("msgbox_text", Any);
                            Print("box {0}", (field != null ? (string)field.GetValue(box) : box.Text).Replace("\n", " ").Replace("\r", ""));
                            // Only "yes" and "no" are special; any other answer, "ok" included,
                            // closes the box with OK.
                            DialogResult result = answer == "yes" ? DialogResult.Yes : answer == "no" ? DialogResult.No : DialogResult.OK;
                            // Setting DialogResult on a modal form closes it; doing it through
                            // Later keeps the close out of the current step.
                            MainWindowChild.Later(box, () => box.DialogResult = result);
                            return true;
                        });
                    }
                    break;
                case "sql":
                    {
                        // The query is a single argument, so a whole SQL statement with spaces
                        // must be passed as one command entry.
                        string query = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            // Waits for the window to report Ready and for at least one second of
                            // StepTime before querying.
                            if (!MainWindowChild.Ready() || MainWindowChild.StepTime.TotalSeconds < 1) return false;
                            DataTable table = Connector.SingleSelectQuery(query, "sql");
                            // Only the first row is printed, each value converted with the
                            // invariant culture and joined by "|", e.g. a row of a name, 20 and a
                            // code prints "sql name|20|code"; an empty result prints "none".
                            Print("sql {0}", table.Rows.Count == 0 ? "none" : string.Join("|", table.Rows[0].ItemArray.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture))));
                            return true;
                        });
                    }
                    break;
                case "close":
                    {
                        // The form is looked up by name when the step runs, and the step waits
                        // until a visible one exists.
                        string name = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Visible(name);
                            if (form == null) return false;
                            MainWindowChild.Later(form, form.Close);
                            return true;
                        });
                    }
                    break;
                case "opt":
                    MainWindowChild.Enqueue(() =>
                    {
                        if (!MainWindowChild.Ready()) return false;
                        // The first step clicks the toolbar item, and the second waits for the
                        // form it opens.
                        MainWindowChild.ClickToolBar("Opt저장");
                        return true;
                    });
                    MainWindowChild.Enqueue(() =>
                    {
                        Form form = Visible("OptForm");
                        if (form == null) return false;
                        // If the result sheets are still missing after ten seconds of StepTime,
                        // the step stops waiting and prints an empty sheet list.
                        FarPoint.Win.Spread.FpSpread main = (FarPoint.Win.Spread.FpSpread)Field(form, "sheet_Main");
                        // 결과 표는 별도 스레드에서 채운다.
                        if (main.Sheets.Count == 0 && MainWindowChild.StepTime.TotalSeconds < 10) return false;
                        // Prints the sheet names joined by commas and whether the save button is
                        // enabled.
                        Print("opt sheets={0} save={1}", string.Join(",", Enumerable.Range(0, main.Sheets.Count).Select(k => main.Sheets[k].SheetName)),
                            ((Control)Field(form, "button_Save")).Enabled);
                        return true;
                    });
                    break;
                case "opt-save":
                    {
                        // A single "-" stands for an empty subject, which the form answers with a
                        // message box that a following box command must close.
                        string subject = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            // Precondition: OptForm is already visible from an earlier opt step,
                            // since this step does not wait for it.
                            Form form = Visible("OptForm");
                            ((TextBox)Field(form, "textBox_Subject")).Text = subject == "-" ? string.Empty : subject;
                            Press(form, "button_Save");
                            return true;
                        });
                    }
                    break;
                case "opt-list":
                    MainWindowChild.Enqueue(() =>
                    {
                        Form form = Visible("OptForm");
                        // Waits until the progress form is gone and no message box is open before
                        // setting the search fields.
                        if (!Idle(form, "pForm") || Box() != null) return false;
                        ((TextBox)Field(form, "textBox_Subject")).Text = string.Empty;
                        ((DateTimePicker)Field(form, "dateTimePicker_Start")).Value = DateTime.Now.AddYears(-5);
                        ((DateTimePicker)Field(form, "dateTimePicker_Current")).Value = DateTime.Now.AddDays(1);
                        ((Button)Field(form, "button_Search")).PerformClick();
                        // Search is clicked directly, not through Later, so its handler runs
                        // before the list is read. The date range runs from five years back to
                        // tomorrow so an entry saved today is included. At most seven columns are
                        // printed, fewer if the sheet has fewer.
                        FarPoint.Win.Spread.SheetView list = Sheet(form, "sheet_OptList");
                        Print("opt-list rows={0} {1}", list.RowCount, Rows(list, Enumerable.Range(0, Math.Min(list.ColumnCount, 7)).ToArray()));
                        return true;
                    });
                    break;
                case "opt-pick":
                    {
                        string subject = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Visible("OptForm");
                            if (!Idle(form, "pForm") || Box() != null) return false;
                            FarPoint.Win.Spread.SheetView list = Sheet(form, "sheet_OptList");
                            // Picks the first row in which any column's text equals the subject;
                            // First throws when no row matches.
                            int row = Enumerable.Range(0, list.RowCount).First(r => Enumerable.Range(0, list.ColumnCount).Any(c => list.Cells[r, c].Text == subject));
                            // A single click selects the row, then a click plus double-click opens
                            // it; the extra enqueued step waits until the form is idle again.
                            ClickCell(form, "sheet_OptList", row, 0, false);
                            ClickCell(form, "sheet_OptList", row, 0, true);
                            Print("opt-pick row={0}", row);
                            return true;
                        });
                        MainWindowChild.Enqueue(() => Idle(Visible("OptForm"), "pForm"));
                    }
                    break;
                case "opt-image":
                    MainWindowChild.Enqueue(() =>
                    {
                        // Waits like the other OptForm steps before pressing the image button.
                        if (!Idle(Visible("OptForm"), "pForm") || Box() != null) return false;
                        Press(Visible("OptForm"), "button_ImageOpen");
                        return true;
                    });
                    MainWindowChild.Enqueue(() =>
                    {
                        Form image = Visible("GraphImageForm");
                        // If no image window is visible, the step also counts as done once a
                        // message box is visible, leaving that box to a following box command.
                        if (image == null) return Box() != null;
                        // Reads the public Image property by reflection and prints its pixel size.
                        System.Drawing.Image picture = (System.Drawing.Image)image.GetType().GetProperty("Image").GetValue(image, null);
                        Print("opt-image {0}x{1}", picture.Width, picture.Height);
                        return true;
                    });
                    break;
                case "opt-apply":
                    MainWindowChild.Enqueue(() =>
                    {
                        if (!Idle(Visible("OptForm"), "pForm") || Box() != null) return false;
                        // Deletes every .OPT file in the workspace before Apply, so the later
                        // listing shows only files present after the apply.
                        foreach (string file in Directory.GetFiles(@"C:\COSFIM\WRKSPACE\", "*.OPT"))
                            File.Delete(file);
                        Press(Visible("OptForm"), "button_Apply");
                        return true;
                    });
                    MainWindowChild.Enqueue(() =>
                    {
                        // Waits for the progress form to close and for two seconds of StepTime,
                        // then prints the names in ordinal order so the line is stable, e.g.
                        // "GRMF.OPT,NDAM.OPT".
                        if (!Idle(Visible("OptForm"), "pForm") || MainWindowChild.StepTime.TotalSeconds < 2) return false;
                        Print("opt-apply {0}", string.Join(",", Directory.GetFiles(@"C:\COSFIM\WRKSPACE\", "*.OPT").Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal)));
                        return true;
                    });
                    break;
                case "opt-delete":
                    MainWindowChild.Enqueue(() =>
                    {
                        if (!Idle(Visible("OptForm"), "pForm") || Box() != null) return false;
                        // The delete confirmation is answered by the next box command, not here.
                        Press(Visible("OptForm"), "button_Delete");
                        return true;
                    });
                    break;
                case "users":
                    MainWindowChild.Enqueue(() =>
                    {
                        if (!MainWindowChild.Ready()) return false;
                        // Menu takes the top-level caption and the item caption, ampersands
                        // included; the item is clicked through Later against the main window.
                        MainWindowChild.Later(Main_, MainWindowChild.Menu("도구(&T)", "사용자관리(&U)").PerformClick);
                        return true;
                    });
                    MainWindowChild.Enqueue(() =>
                    {
                        Form form = Visible("UserMgrForm");
                        if (form == null) return false;
                        ((Button)Field(form, "button_Search")).PerformClick();
                        // Search is clicked directly so the sheet is refreshed, then columns 9, 4
                        // and 7 of every row are printed; the test expects the admin row as
                        // admin|관리자|Administrator.
                        Print("users {0}", Rows(Sheet(form, "sheet"), 9, 4, 7));
                        return true;
                    });
                    break;
                case "user-new":
                    {
                        // Takes two arguments, the id and then the display name.
                        string id = commands[i++], name = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Visible("UserMgrForm");
                            ((NumericUpDown)Field(form, "numericUpDown")).Value = 1;
                            ((Button)Field(form, "button_New")).PerformClick();
                            // The lines below fill row 0, so this relies on New, with the count
                            // set to one, putting the blank row first. Columns 2 and 3 get fixed
                            // text, column 4 the name, columns 5 and 6 the id, and column 7 the
                            // value "20".
                            FarPoint.Win.Spread.SheetView sheet = Sheet(form, "sheet");
                            sheet.Cells[0, 2].Text = "시험부";
                            sheet.Cells[0, 3].Text = "주임";
                            sheet.Cells[0, 4].Text = name;
                            sheet.Cells[0, 5].Text = id;
                            sheet.Cells[0, 6].Text = id;
                            sheet.Cells[0, 7].Value = "20";
                            // Save is pressed through Later; its confirmation box is answered by a
                            // following box command.
                            Press(form, "button_Save");
                            return true;
                        });
                    }
                    break;
                case "user-power":
                    {
                        string id = commands[i++], dam = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Visible("UserMgrForm");
                            FarPoint.Win.Spread.SheetView sheet = Sheet(form, "sheet");
                            // Finds the user's row by the id in column 9; a content click on
                            // column 8 of that row is what opens DamPowerForm.
                            int row = RowOf(sheet, 9, id);
                            FarPoint.Win.Spread.FpSpread spread = (FarPoint.Win.Spread.FpSpread)Field(form, "sheet");
                            // Raised through Later with a null sender on the spread control's
                            // content-click handler.
                            MainWindowChild.Later(form, () => Call(spread, "Grid_CellContentClick", null, new DataGridViewCellEventArgs(8, row)));
                            return true;
                        });
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Visible("DamPowerForm");
                            if (form == null) return false;
                            FarPoint.Win.Spread.SheetView sheet = Sheet(form, "sheet");
                            // Prints columns 0 and 1 before changing anything, e.g. "가람댐|;나래댐|"
                            // shows neither box ticked and "가람댐|True;나래댐|" shows the first ticked.
                            Print("dampower {0}", Rows(sheet, 0, 1));
                            // A dam of "-" only views the rights and closes the form without
                            // saving.
                            if (dam != "-")
                            {
                                // Ticks column 1 in the row whose column 0 text is the dam, then
                                // saves.
                                sheet.Cells[RowOf(sheet, 0, dam), 1].Value = true;
                                Press(form, "button_Save");
                            }
                            else
                                MainWindowChild.Later(form, form.Close);
                            return true;
                        });
                        // Only a save needs these two steps: the saved message is closed with OK,
                        // then the form waits to be closed.
                        if (dam != "-")
                        {
                            MainWindowChild.Enqueue(() =>
                            {
                                Form box = Box();
                                if (box == null) return false;
                                MainWindowChild.Later(box, () => box.DialogResult = DialogResult.OK);
                                Print("dampower saved");
                                return true;
                            });
                            MainWindowChild.Enqueue(() =>
                            {
                                Form form = Visible("DamPowerForm");
                                // Closing waits until no box is visible, so the form is not closed
                                // while its modal message is still open.
                                if (form == null || Box() != null) return false;
                                MainWindowChild.Later(form, form.Close);
                                return true;
                            });
                        }
                    }
                    break;
                case "user-delete":
                    {
                        string id = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Visible("UserMgrForm");
                            FarPoint.Win.Spread.SheetView sheet = Sheet(form, "sheet");
                            // Sets column 0 of every row to true only where column 9 equals the
                            // id, so exactly that user is selected and any earlier selection is
                            // cleared.
                            for (int r = 0; r < sheet.RowCount; r++)
                                sheet.Cells[r, 0].Value = sheet.Cells[r, 9].Text == id;
                            Press(form, "button_Delete");
                            return true;
                        });
                    }
                    break;
                case "blc":
                    MainWindowChild.Enqueue(() =>
                    {
                        if (!MainWindowChild.Ready()) return false;
                        // Opens the block file form from the tools menu through Later.
                        MainWindowChild.Later(Main_, MainWindowChild.Menu("도구(&T)", "블럭파일관리(&B)").PerformClick);
                        return true;
                    });
                    MainWindowChild.Enqueue(() =>
                    {
                        Form form = Visible("BLCMgrForm");
                        if (form == null) return false;
                        // Prints the file path text the form shows when it opens; the test expects
                        // GRMF.BLC.
                        Print("blc file={0}", ((Control)Field(form, "textBox_FilePath")).Text);
                        return true;
                    });
                    break;
                case "blc-list":
                    MainWindowChild.Enqueue(() =>
                    {
                        Form form = Visible("BLCMgrForm");
                        ((TextBox)Field(form, "textBox_ETC")).Text = string.Empty;
                        // 적용일자 뒤의 파일이 보이므로 한 해 전부터 찾는다.
                        ((DateTimePicker)Field(form, "dateTimePicker")).Value = DateTime.Now.AddYears(-1);
                        ((Button)Field(form, "button_Search")).PerformClick();
                        // Prints columns 0 and 3 of each row; the test finds the uploaded entry as
                        // the local path followed by the history text.
                        FarPoint.Win.Spread.SheetView list = Sheet(form, "sheet_blcList");
                        Print("blc-list {0}", Rows(list, 0, 3));
                        return true;
                    });
                    break;
                case "blc-dam":
                    {
                        // 댐을 고르고 그 댐의 BLC 파일을 이 컴퓨터에서 지운다(받지 않은 파일을 올리는 실수).
                        string dam = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Visible("BLCMgrForm");
                            ComboBox combo = (ComboBox)Field(form, "comboBox_DamName");
                            // Selects the dam by its displayed item text; First throws if no item
                            // matches.
                            combo.SelectedIndex = Enumerable.Range(0, combo.Items.Count).First(k => combo.GetItemText(combo.Items[k]) == dam);
                            // The path is read after SelectedIndex is set, so it reflects the
                            // newly selected dam.
                            string file = ((Control)Field(form, "textBox_FilePath")).Text;
                            File.Delete(@"C:\COSFIM\blc\" + file);
                            Print("blc-dam {0} file={1}", dam, file);
                            return true;
                        });
                    }
                    break;
                case "blc-upload":
                    {
                        // The history becomes the note text and the date is set to now, which
                        // keeps the entry inside the one-year window blc-list searches.
                        string history = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Visible("BLCMgrForm");
                            ((TextBox)Field(form, "textBox_ETC")).Text = history;
                            ((DateTimePicker)Field(form, "dateTimePicker")).Value = DateTime.Now;
                            Press(form, "button_Save");
                            return true;
                        });
                    }
                    break;
                case "blc-pick":
                    {
                        string history = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Visible("BLCMgrForm");
                            // Locates the row by the history text in column 3 and only selects it
                            // with a single click; the later download acts on this active row.
                            int row = RowOf(Sheet(form, "sheet_blcList"), 3, history);
                            ClickCell(form, "sheet_blcList", row, 0, false);
                            Print("blc-pick row={0}", row);
                            return true;
                        });
                    }
                    break;
                case "blc-download":
                    MainWindowChild.Enqueue(() =>
                    {
                        Form form = Visible("BLCMgrForm");
                        // Deletes the local GRMF.BLC first, so a file there afterwards comes from
                        // the download; the active row is then double-clicked through Later.
                        File.Delete(@"C:\COSFIM\blc\GRMF.BLC");
                        MainWindowChild.Later(form, () => CellClick(form, "sheet_blcList", true));
                        return true;
                    });
                    break;
                case "blc-show":
                    MainWindowChild.Enqueue(() =>
                    {
                        // Only presses Show; any box it raises is answered by a following box
                        // command.
                        Press(Visible("BLCMgrForm"), "button_Show");
                        return true;
                    });
                    break;
                case "blc-delete":
                    MainWindowChild.Enqueue(() =>
                    {
                        // Only presses Delete; its confirmation is answered by a box command.
                        Press(Visible("BLCMgrForm"), "button_Delete");
                        return true;
                    });
                    break;
                case "dia":
                    MainWindowChild.Enqueue(() =>
                    {
                        if (!MainWindowChild.Ready()) return false;
                        // Opens the diagram form from the tools menu through Later.
                        MainWindowChild.Later(Main_, MainWindowChild.Menu("도구(&T)", "모식도,유역도 관리").PerformClick);
                        return true;
                    });
                    MainWindowChild.Enqueue(() =>
                    {
                        Form form = Visible("DiagramFileForm");
                        if (form == null) return false;
                        // Prints columns 0 and 2 of the list as it stands when the form opens.
                        Print("dia {0}", Rows(Sheet(form, "sheet_List"), 0, 2));
                        return true;
                    });
                    break;
                case "dia-upload":
                    {
                        // The file code goes into the path box and the history into the note box
                        // before saving.
                        string code = commands[i++], history = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Visible("DiagramFileForm");
                            ((TextBox)Field(form, "textBox_FilePath")).Text = code;
                            ((TextBox)Field(form, "textBox_ETC")).Text = history;
                            Press(form, "button_Save");
                            return true;
                        });
                    }
                    break;
                case "dia-list":
                    MainWindowChild.Enqueue(() =>
                    {
                        Form form = Visible("DiagramFileForm");
                        ((TextBox)Field(form, "textBox_ETC")).Text = string.Empty;
                        ((DateTimePicker)Field(form, "dateTimePicker")).Value = DateTime.Now.AddYears(-1);
                        ((Button)Field(form, "button_Search")).PerformClick();
                        // Search runs directly, so the printed rows come from this search over the
                        // last year.
                        Print("dia-list {0}", Rows(Sheet(form, "sheet_List"), 0, 2));
                        return true;
                    });
                    break;
                case "dia-pick":
                    {
                        string history = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Visible("DiagramFileForm");
                            // Locates the row by the history in column 2 and selects it with one
                            // click for the later Show and Delete.
                            int row = RowOf(Sheet(form, "sheet_List"), 2, history);
                            ClickCell(form, "sheet_List", row, 0, false);
                            Print("dia-pick row={0}", row);
                            return true;
                        });
                    }
                    break;
                case "dia-show":
                    MainWindowChild.Enqueue(() =>
                    {
                        Form form = Visible("DiagramFileForm");
                        // Empties the temp folder before Show, so the listing in the next step
                        // holds only files present after Show.
                        foreach (string file in Directory.GetFiles(@"C:\COSFIM\GUI\TEMP\"))
                            File.Delete(file);
                        Press(form, "button_Show");
                        return true;
                    });
                    MainWindowChild.Enqueue(() =>
                    {
                        // Waits one second of StepTime, then prints the file names in ordinal
                        // order, e.g. "GR.doml,GR.png,dia.zip".
                        if (MainWindowChild.StepTime.TotalSeconds < 1) return false;
                        Print("dia-show {0}", string.Join(",", Directory.GetFiles(@"C:\COSFIM\GUI\TEMP\").Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal)));
                        return true;
                    });
                    break;
                case "dia-delete":
                    MainWindowChild.Enqueue(() =>
                    {
                        Press(Visible("DiagramFileForm"), "button_Delete");
                        return true;
                    });
                    break;
                case "trace":
                    MainWindowChild.Enqueue(() =>
                    {
                        if (!MainWindowChild.Ready()) return false;
                        // Writes a marker line through Trace before opening the log view, so the
                        // view's text can be checked for it.
                        System.Diagnostics.Trace.WriteLine("AdminJobsChild trace line");
                        // 주 창에 Ctrl+L 을 누른 것처럼 KeyDown 을 일으킨다.
                        Call(Main_, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.L));
                        return true;
                    });
                    MainWindowChild.Enqueue(() =>
                    {
                        Form form = Visible("COSFIMTraceView");
                        if (form == null) return false;
                        // LogText is read through reflection; the line count printed is the number
                        // of newlines plus one.
                        string text = (string)form.GetType().GetProperty("LogText").GetValue(form, null);
                        Print("trace lines={0} mine={1} memory={2}", text.Split('\n').Length, text.Contains("AdminJobsChild trace line"), text.Contains("전체 사용자 할당 메모리"));
                        return true;
                    });
                    break;
                case "about":
                    MainWindowChild.Enqueue(() =>
                    {
                        if (!MainWindowChild.Ready()) return false;
                        MainWindowChild.Later(Main_, MainWindowChild.Menu("도움말(&H)", "정보(&I)").PerformClick);
                        return true;
                    });
                    MainWindowChild.Enqueue(() =>
                    {
                        Form form = Visible("AboutForm");
                        if (form == null) return false;
                        // Prints the label text and the trimmed first line of the rich text box,
                        // then closes the form through Later.
                        Print("about {0} | {1}", ((Control)Field(form, "DefaultLabel1")).Text, ((Control)Field(form, "RichTextBox1")).Text.Split('\n')[0].Trim());
                        MainWindowChild.Later(form, form.Close);
                        return true;
                    });
                    break;
                case "manual":
                    MainWindowChild.Enqueue(() =>
                    {
                        if (!MainWindowChild.Ready()) return false;
                        MainWindowChild.Later(Main_, MainWindowChild.Menu("도움말(&H)", "내용").PerformClick);
                        return true;
                    });
                    MainWindowChild.Enqueue(() =>
                    {
                        // Waits for the manual file to appear, but stops waiting after twenty
                        // seconds of StepTime, and in any case waits at least two seconds before
                        // printing.
                        string manual = @"C:\COSFIM\GUI\Manual\cosfim.HWP";
                        if (!File.Exists(manual) && MainWindowChild.StepTime.TotalSeconds < 20) return false;
                        if (MainWindowChild.StepTime.TotalSeconds < 2) return false;
                        // If the file exists, its first line is read as text and printed;
                        // otherwise an empty string follows "first=".
                        Print("manual exists={0} first={1}", File.Exists(manual), File.Exists(manual) ? File.ReadAllLines(manual)[0] : "");
                        return true;
                    });
                    break;
                case "update":
                    MainWindowChild.Enqueue(() =>
                    {
                        if (!MainWindowChild.Ready()) return false;
                        // Only clicks the menu item; the message it raises is answered by a
                        // following box command.
                        MainWindowChild.Later(Main_, MainWindowChild.Menu("도움말(&H)", "업데이트 확인(&U)").PerformClick);
                        return true;
                    });
                    break;
                default:
                    try
                    {
                        // Unknown commands go to RunChild.Add through reflection; if that throws
                        // an ArgumentException, which Invoke wraps in TargetInvocationException,
                        // the command is tried with ServerLoginChild.Add, and any other exception
                        // propagates.
                        return (int)typeof(RunChild).GetMethod("Add", Any).Invoke(null, new object[] { command, commands, i });
                    }
                    catch (TargetInvocationException ex) when (ex.InnerException is ArgumentException)
                    {
                        return (int)typeof(ServerLoginChild).GetMethod("Add", Any).Invoke(null, new object[] { command, commands, i });
                    }
            }
            // Handled cases return the advanced index; the default branch returns the delegate's
            // index instead.
            return i;
        }

        /// <summary>
        /// 마지막으로 누른 행을 다시 누르거나 두 번 누른다.
        /// </summary>
        private static void CellClick(Form form, string sheetName, bool twice)
        {
            FarPoint.Win.Spread.SheetView sheet = Sheet(form, sheetName);
            // Clicks column 0 of the sheet's active row, the row selected by an earlier pick.
            ClickCell(form, sheetName, sheet.ActiveRow.Index, 0, twice);
        }
    }

    /// <summary>
    /// 내려받기 주소(cosfim.example, update.example)의 대역 파일 서버(stubs/FileServer/start.sh)를 띄우고, 이 검사 프로세스와
    /// 그 자식이 그 서버를 프록시로 쓰게 한다 (run.sh 가 이미 http_proxy 를 두었으면 그대로 쓴다).
    /// </summary>
    public class FileServerFixture
    {
        public FileServerFixture()
        {
            // An http_proxy already in the environment means nothing more is done here.
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("http_proxy"))) return;
            // Runs start.sh through bash and scans its output, using only lines that begin with
            // "export ".
            string output = EngineDrive.Exec("bash", EngineDrive.Quote(Path.Combine(TestPaths.Root, "stubs", "FileServer", "start.sh")), null, 0);
            foreach (string line in output.Split('\n').Where(l => l.StartsWith("export ", StringComparison.Ordinal)))
            {
                // Drops the seven-character "export " prefix and splits at the first '=', e.g.
                // "export NAME=a=b" sets NAME to "a=b"; the value is trimmed but quotes are kept.
                string[] pair = line.Substring(7).Split(new[] { '=' }, 2);
                // Sets the variable in this process, so processes started from it afterwards
                // inherit it.
                Environment.SetEnvironmentVariable(pair[0], pair[1].Trim());
            }
        }
    }

    /// <summary>
    /// 주 창의 저장, 관리, 도움말 작업: 서버 대역에 admin/admin 으로 로그인해, 엔진 대역으로 수행한 결과를 Opt저장 으로
    /// 서버에 두고 다시 받으며, 사용자, 블럭파일, 모식도 관리의 고친 내용을 창을 다시 열어 읽고, 도움말 메뉴를 쓴다.
    /// </summary>
    [Collection("MainWindow")]
    public class AdminJobsTests : IClassFixture<WebServiceFixture>, IClassFixture<FileServerFixture>
    {
        /// <summary>
        /// Supplies the folder holding ServerInfo.txt. FileServerFixture is not taken by the
        /// constructor, but xUnit still creates it for the class, which is what sets the proxy
        /// variables.
        /// </summary>
        private readonly WebServiceFixture fixture;

        public AdminJobsTests(WebServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        private string[] Run(params string[] commands)
        {
            // Each call makes a drive through NewDrive and copies ServerInfo.txt into its
            // COSFIM\GUI\SYSTEMFILE folder, overwriting any copy there.
            string drive = EngineDrive.NewDrive();
            File.Copy(fixture.SystemFolder + "ServerInfo.txt", Path.Combine(drive, "COSFIM", "GUI", "SYSTEMFILE", "ServerInfo.txt"), true);
            // Every script starts with ws-login as admin/admin and ends with exit, so each test
            // lists only the commands in between.
            string[] lines = EngineDrive.Run(typeof(AdminJobsChild), drive, new[] { "ws-login", "admin", "admin" }.Concat(commands).Concat(new[] { "exit" }).ToArray());
            // The ended line must show the window disposed and zero steps left, and no printed
            // line may contain "failed".
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
            Assert.DoesNotContain(lines, l => l.Contains("failed"));
            return lines;
        }

        private static string Unique(string prefix)
        {
            // Appends the time of day down to milliseconds as nine digits, e.g. prefix "t" at
            // 14:23:05.123 gives "t142305123", so names differ between runs.
            return prefix + DateTime.Now.ToString("HHmmssfff", CultureInfo.InvariantCulture);
        }

        [Fact]
        public void OptSaveStoresARunOnTheServerListsPreviewsAppliesAndDeletesIt()
        {
            // 주제의 따옴표도 그대로 저장된다.
            string subject = Unique("시험'저장");
            // The script runs the model and clicks a dam so there is a result, tries an empty
            // subject, saves, reopens the form, lists, picks, previews, applies, deletes and lists
            // again.
            string[] lines = Run("run", "diagram", "click", "가람댐", "left", "opt", "opt-save", "-", "box", "ok",
                "opt-save", subject, "box", "ok", "close", "OptForm", "opt", "opt-list", "opt-pick", subject, "opt-image", "opt-apply",
                "opt-delete", "box", "yes", "opt-list");
            Assert.Equal("opt sheets=가람댐 save=True", EngineDrive.Line(lines, "opt "));
            string[] boxes = lines.Where(l => l.StartsWith("box ", StringComparison.Ordinal)).ToArray();
            // Exactly three boxes are expected, in this order: the empty-subject warning, the
            // upload notice and the delete confirmation.
            Assert.Equal(new[] { "box 주제를 입력해주세요", "box Opt 파일의 업로드를 완료 했습니다.", "box 해당 데이터를 정말로 삭제 하시겠습니까?" }, boxes);
            string[] lists = lines.Where(l => l.StartsWith("opt-list ", StringComparison.Ordinal)).ToArray();
            // The first listing must hold the subject right after a cell reading 단독, and the
            // listing after deletion must not mention it.
            Assert.Contains("단독|" + subject + "|", lists[0]);
            Assert.DoesNotContain(subject, lists[1]);
            Assert.StartsWith("opt-image ", EngineDrive.Line(lines, "opt-image"));
            Assert.NotEqual("opt-image 0x0", EngineDrive.Line(lines, "opt-image"));
            // The line is uppercased so file name case does not matter, then its prefix is
            // restored, e.g. "opt-apply grmf.opt,ndam.opt" compares equal.
            Assert.Equal("opt-apply GRMF.OPT,NDAM.OPT", EngineDrive.Line(lines, "opt-apply").ToUpperInvariant().Replace("OPT-APPLY", "opt-apply"));
        }

        [Fact]
        public void AnAdministratorAddsAUserGivesADamRightAndDeletesTheUser()
        {
            // The id is cut to eight characters, e.g. "t142305123" becomes "t1423051".
            string id = Unique("t").Substring(0, 8);
            // Four users listings are taken: before creating, after creating, after granting the
            // dam right, and after deleting.
            string[] lines = Run("users", "user-new", id, "시험자", "box", "yes", "close", "UserMgrForm",
                "users", "user-power", id, "가람댐", "close", "UserMgrForm",
                "users", "user-power", id, "-", "sql", "select USRNM, POWER, POWLIST, USRPW from DUBUSRIF where USRID = '" + id + "'",
                "user-delete", id, "box", "yes", "close", "UserMgrForm", "users");
            string[] users = lines.Where(l => l.StartsWith("users ", StringComparison.Ordinal)).ToArray();
            Assert.Contains("admin|관리자|Administrator", users[0]);
            Assert.DoesNotContain(id + "|", users[0]);
            // The new user appears after another row, hence the leading ";", with role text 일반사용자;
            // granting a dam right leaves that line unchanged.
            Assert.Contains(";" + id + "|시험자|일반사용자", users[1]);
            Assert.Equal(users[1], users[2]);
            Assert.DoesNotContain(id + "|", users[3]);
            // The first dampower line comes from the granting visit before the tick, the second
            // from the view-only visit, showing the tick was stored.
            Assert.Equal(new[] { "dampower 가람댐|;나래댐|", "dampower 가람댐|True;나래댐|" }, lines.Where(l => l.StartsWith("dampower 가", StringComparison.Ordinal)));
            // The server row must hold the name, the 20 written by user-new, a rights list, and
            // the id as USRPW.
            Assert.Equal("sql 시험자|20|2001001|" + id, EngineDrive.Line(lines, "sql "));
            Assert.Equal("box 선택된 사용자를 삭제하시겠습니까?", lines.Last(l => l.StartsWith("box ", StringComparison.Ordinal)));
        }

        [Fact]
        public void AnAdministratorUploadsDownloadsViewsAndDeletesABlockFileAndAnUnloadedFileFails()
        {
            string history = Unique("시험업로드");
            // Uploads, reopens and lists, picks, downloads, shows twice, deletes, reopens, then
            // selects 나래댐, whose local file is removed, and uploads again.
            string[] lines = Run("blc", "blc-upload", history, "box", "ok", "close", "BLCMgrForm", "blc", "blc-list", "blc-pick", history,
                "blc-download", "box", "ok", "blc-show", "box", "yes", "blc-show", "blc-delete", "box", "yes", "close", "BLCMgrForm",
                "blc", "blc-list", "blc-dam", "나래댐", "blc-upload", history, "box", "ok");
            Assert.Equal("blc file=GRMF.BLC", EngineDrive.Line(lines, "blc file"));
            string[] lists = lines.Where(l => l.StartsWith("blc-list ", StringComparison.Ordinal)).ToArray();
            Assert.Contains(@"C:\COSFIM\blc\GRMF.BLC|" + history, lists[0]);
            Assert.DoesNotContain(history, lists[1]);
            string[] boxes = lines.Where(l => l.StartsWith("box ", StringComparison.Ordinal)).ToArray();
            Assert.Equal("box 파일의 업로드를 완료 했습니다.", boxes[0]);
            Assert.Equal("box GRMF.BLC 파일 다운로드 완료.", boxes[1]);
            // The first Show reports a problem; the second prints a viewer command line and the
            // block file's header line checked below.
            Assert.StartsWith("box 파일을 출력하는데 문제가 발생 했습니다.", boxes[2]);
            Assert.Equal("box 해당 데이터를 정말로 삭제 하시겠습니까?", boxes[3]);
            // 보기: 두 번째에는 notepad 로 받은 파일을 보인다.
            Assert.Equal(@"notepad.exe C:\COSFIM\GUI\TEMP\GRMF.BLC", EngineDrive.Line(lines, "notepad.exe"));
            Assert.Contains("C  COSFIM 블럭 파일 : 가람댐 유역", lines);
            // 이 컴퓨터에 없는 나래댐 BLC 를 올리면 실패를 알린다.
            Assert.Equal("blc-dam 나래댐 file=NRMF.BLC", EngineDrive.Line(lines, "blc-dam"));
            // The fifth box is the failed upload for 나래댐.
            Assert.Equal("box 업로드 실패!", boxes[4]);
        }

        [Fact]
        public void AnAdministratorUploadsViewsAndDeletesADiagram()
        {
            string history = Unique("시험모식도");
            string[] lines = Run("dia", "dia-upload", "GR", history, "box", "ok", "close", "DiagramFileForm", "dia", "dia-list",
                "dia-pick", history, "dia-show", "box", "ok", "dia-delete", "box", "yes", "close", "DiagramFileForm", "dia", "dia-list");
            string[] lists = lines.Where(l => l.StartsWith("dia-list ", StringComparison.Ordinal)).ToArray();
            Assert.Contains("GR|" + history, lists[0]);
            Assert.DoesNotContain(history, lists[1]);
            // After Show the temp folder holds exactly these three names in ordinal order.
            Assert.Equal("dia-show GR.doml,GR.png,dia.zip", EngineDrive.Line(lines, "dia-show"));
            string[] boxes = lines.Where(l => l.StartsWith("box ", StringComparison.Ordinal)).ToArray();
            Assert.Equal("box 파일의 업로드를 완료 했습니다.", boxes[0]);
            // 받아 푼 그림을 열 프로그램이 없으면 알린다.
            Assert.StartsWith(@"box 파일을 출력하는데 문제가 발생 했습니다. C:\COSFIM\GUI\TEMP\", boxes[1]);
            Assert.EndsWith("GR.png", boxes[1]);
            Assert.Equal("box 해당 데이터를 정말로 삭제 하시겠습니까?", boxes[2]);
        }

        [Fact]
        public void HelpShowsTheTraceTheAboutBoxDownloadsTheManualAndFindsNoUpdate()
        {
            // The update check raises the only box in this run, so the single box line is its
            // answer.
            string[] lines = Run("trace", "about", "manual", "update", "box", "ok");
            Assert.EndsWith(" mine=True memory=True", EngineDrive.Line(lines, "trace lines="));
            // The about line joins the label text and the first trimmed line of the rich text box.
            Assert.Equal("about COSFIM Ver 0.0.0.0 | COSFIM 시범 설치본", EngineDrive.Line(lines, "about"));
            Assert.Equal("manual exists=True first=COSFIM 사용자 설명서 (대역)", EngineDrive.Line(lines, "manual"));
            Assert.Equal("box 현재 프로그램은 최신 버전 입니다.", EngineDrive.Line(lines, "box"));
        }
    }
}
