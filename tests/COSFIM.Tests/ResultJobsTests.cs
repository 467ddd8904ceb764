/*
 * Drives the program's main window the way a user would, through a list of text commands, and
 * checks what comes out. `ResultJobsChild.Add` reads one command and its arguments, enqueues
 * deferred steps through `MainWindowChild`, and returns the index of the next command. Any command
 * it does not know goes to `RunChild`'s private `Add` by reflection. Each step prints one or more
 * lines describing what it saw, such as windows, charts, sheets, menus and workbook cells. The
 * `ResultJobsTests` facts run this child through `EngineDrive.Run` on a fresh drive and compare
 * the printed lines with the engine's output files or with fixed values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using COSFIM.IO;
using Draw.Core;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using static COSFIM.Tests.MainWindowChild;

namespace COSFIM.Tests
{
    /// <summary>
    /// 주 창의 결과 작업: 수행 뒤 모식도와 유역도, 객체별 결과 창(그래프, 분석, 방류량 결정, 조절효과, 저수지 단면),
    /// 통합/ESP 슬라이드 창, 창 배치, 출력 메뉴(평가결과, 파일 보기, 엑셀 파일, 모든댐 분석결과)를 사용자처럼 누르고 본 것을 출력한다.
    /// <see cref="RunChild"/> 의 명령(run, diagram, click, graph, mode, ...)은 그대로 넘긴다.
    /// </summary>
    public static class ResultJobsChild
    {
        /// <summary>
        /// Reflection handle on `RunChild`'s non-public static `Add`, so the default case can hand
        /// every unknown command to it and keep both command sets in one list.
        /// </summary>
        private static readonly MethodInfo RunAdd = typeof(RunChild).GetMethod("Add", BindingFlags.Static | BindingFlags.NonPublic);

        /// <summary>
        /// Passes this class's `Add` to `MainWindowChild.Run` as the command reader and returns
        /// whatever `Run` returns.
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
        /// Matches on the short type name only, so namespaces are ignored. `LastOrDefault` picks
        /// the most recently listed of several open windows of that type. Hidden or disposed
        /// windows are skipped, and `null` comes back when none is showing.
        /// </summary>
        private static Form Visible(string type)
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == type && f.Visible && !f.IsDisposed);
        }

        /// <summary>
        /// Always returns true, so a step can report and finish in one expression such as `return
        /// timedOut &amp;&amp; Fail(...)`.
        /// </summary>
        private static bool Fail(string text)
        {
            Print("failed {0}", text);
            return true;
        }

        /// <summary>
        /// `i` points just past the command word. Each argument read with `commands[i++]` moves it
        /// on, and the value is copied into a local before the lambda captures it, because the
        /// lambdas run later. For example, "window", "AreaForm" reads "AreaForm" and returns the
        /// index of the command after it.
        /// </summary>
        private static int Add(string command, string[] commands, int i)
        {
            switch (command)
            {
                case "objects":
                    MainWindowChild.Enqueue(() =>
                    {
                        Form diagram = MainWindowChild.Open("DiagramForm");
                        // Prints `Name:TypeName` per diagram item, with the "Draw.Other." prefix
                        // stripped, e.g. "가람댐:ReservoirDam", in the canvas's item order.
                        Print("objects {0}", string.Join(",", Items(diagram).Cast<DrawObject>().Select(o => o.Name + ":" + o.TypeName.Replace("Draw.Other.", ""))));
                        return true;
                    });
                    break;
                case "middle":
                    {
                        // 모식도의 댐을 가운데 단추로 누른다(저수지 단면).
                        string name = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form diagram = MainWindowChild.Open("DiagramForm");
                            // `First` throws when no diagram item has this name, so a misspelled
                            // object stops the run instead of printing a line.
                            DrawObject target = Items(diagram).Cast<DrawObject>().First(o => o.Name == name);
                            // The canvas control holds the drawing surface in a private field
                            // named "view". The mouse events go to that inner control, not to the
                            // scroll canvas.
                            Control view = (Control)Field(MainWindowChild.Find<Control>(diagram, c => c.Name == "scrollCanvas1"), "view");
                            // One click at the object's centre with zero wheel delta. The same
                            // event arguments serve both down and up, so the view sees a press and
                            // release at the same spot.
                            MouseEventArgs e = new MouseEventArgs(MouseButtons.Middle, 1, target.CenterPoint.X, target.CenterPoint.Y, 0);
                            // There is no real mouse, so the protected handlers are called
                            // directly through the reflective `Invoke` below.
                            Invoke(view, "OnMouseDown", e);
                            Invoke(view, "OnMouseUp", e);
                            return true;
                        });
                    }
                    break;
                case "window":
                    {
                        // 형식 이름의 창이 뜨기를 기다려 제목과 차트/표 내용을 보인다.
                        string type = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Visible(type);
                            // While the window is absent and fewer than ten seconds of step time
                            // have passed, this returns false. After that, `Fail` prints "failed
                            // no {type}" and returns true, so a missing window ends the step with
                            // a visible failure.
                            if (form == null) return MainWindowChild.StepTime.TotalSeconds > 10 && Fail("no " + type);
                            // Output looks like "window AreaForm 유역도 - SH picture=320x240": the
                            // type, the window title, then the `Describe` summary.
                            Print("window {0} {1} {2}", type, form.Text, Describe(form));
                            return true;
                        });
                    }
                    break;
                case "analysis":
                    MainWindowChild.Enqueue(() =>
                    {
                        Form analysis = MainWindowChild.Open("AnalysisForm");
                        // Reads the analysis sheet from the private field "sheet_Analyze" and
                        // lists its cells from row index 2 onward. `Cells` uses 0-based indexes,
                        // unlike the 1-based ones printed for `.xls` files.
                        Print("analysis {0} {1}", analysis.Text, Cells(((FarPoint.Win.Spread.FpSpread)Field(analysis, "sheet_Analyze")).ActiveSheet, 2));
                        return true;
                    });
                    break;
                case "menu":
                    {
                        // 주 창 메뉴의 항목 (경로는 '/' 로 나눈다)
                        string[] path = commands[i++].Split('/');
                        MainWindowChild.Enqueue(() =>
                        {
                            // Nothing is clicked until `MainWindowChild.Ready()` reports true.
                            if (!MainWindowChild.Ready()) return false;
                            // The path segments keep their mnemonic ampersands, e.g. "창(&W)/바둑판식
                            // 배열".
                            ToolStripMenuItem item = MainWindowChild.Menu(path);
                            if (item == null) return Fail("no menu " + string.Join("/", path));
                            MainWindowChild.Later(Window, item.PerformClick);
                            return true;
                        });
                    }
                    break;
                case "analysistype":
                    {
                        // 분석 유형 콤보(0 예측, 1 자동보정, 2 모의운영)
                        int index = int.Parse(commands[i++]);
                        MainWindowChild.Enqueue(() =>
                        {
                            if (!MainWindowChild.Ready()) return false;
                            ((ComboBox)Field(Window, "comboBox_AnalysisType")).SelectedIndex = index;
                            return true;
                        });
                    }
                    break;
                case "excel":
                    {
                        // 엑셀파일출력 창에서 확인을 누르고, 쓰인 .xls 를 NPOI 로 다시 읽어 시트별로 빈칸이 아닌 칸을 보인다.
                        string folder = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Visible("ExcelExportForm");
                            if (form == null) return MainWindowChild.StepTime.TotalSeconds > 10 && Fail("no ExcelExportForm");
                            // Creating a folder that already exists is harmless, so repeated runs
                            // can reuse the path.
                            Directory.CreateDirectory(folder);
                            MainWindowChild.Find<TextBox>(form, t => t.Name == "txtFilePath").Text = folder;
                            // The predicate accepts anything, so this is the first checked list
                            // box found in the export window. Its items are the graph windows that
                            // will be exported.
                            CheckedListBox list = MainWindowChild.Find<CheckedListBox>(form, c => true);
                            Print("export {0} items={1}", form.Text, string.Join(";", list.Items.Cast<object>()));
                            // OK is pressed through its protected `OnClick`, and the press is
                            // handed to `Later` instead of being made inside this step.
                            MainWindowChild.Later(form, () => Invoke(MainWindowChild.Find<Button>(form, b => b.Name == "btnOK"), "OnClick", EventArgs.Empty));
                            return true;
                        });
                        MainWindowChild.Enqueue(() =>
                        {
                            // Keeps waiting while the export window is still up and no message box
                            // has appeared. After 30 seconds of step time it reads whatever files
                            // exist, so a stuck export still produces output.
                            if (Visible("ExcelExportForm") != null && Visible("MessageBoxForm") == null && MainWindowChild.StepTime.TotalSeconds < 30) return false;
                            // Every `.xls` in the folder is dumped, not just new ones. The tests
                            // give each run a fresh sibling folder of the drive.
                            foreach (string file in Directory.GetFiles(folder, "*.xls"))
                            {
                                HSSFWorkbook book;
                                // The stream is closed right after the constructor, and the
                                // workbook is used afterwards, so the constructor has read
                                // everything it needs by then.
                                using (FileStream stream = File.OpenRead(file)) book = new HSSFWorkbook(stream);
                                Print("xls {0} sheets={1}", Path.GetFileName(file), string.Join(";", Enumerable.Range(0, book.NumberOfSheets).Select(k => book.GetSheetName(k))));
                                for (int k = 0; k < book.NumberOfSheets; k++)
                                {
                                    ISheet sheet = book.GetSheetAt(k);
                                    List<string> cells = new List<string>();
                                    // `LastRowNum` is the 0-based index of the last row, so the
                                    // bound is inclusive. Rows that were never written come back
                                    // null and are skipped.
                                    for (int r = 0; r <= sheet.LastRowNum; r++)
                                    {
                                        IRow row = sheet.GetRow(r);
                                        if (row == null) continue;
                                        foreach (ICell cell in row.Cells)
                                        {
                                            // Invariant formatting shows cells as Excel would
                                            // without local separators, e.g. a numeric 3.23 prints
                                            // "3.23". Row and column are printed 1-based, so
                                            // "30,7=" is row 30, column G.
                                            string text = new DataFormatter(CultureInfo.InvariantCulture).FormatCellValue(cell);
                                            // Embedded newlines become spaces, so each sheet stays
                                            // on one printed line and tests can search it with
                                            // ";r,c=value;".
                                            if (text.Length > 0) cells.Add((r + 1) + "," + (cell.ColumnIndex + 1) + "=" + text.Replace("\n", " "));
                                        }
                                    }
                                    // The picture count is the drawing's child shapes. A sheet
                                    // with no drawing has no `HSSFPatriarch`, which gives 0
                                    // through `?.` and `??`.
                                    Print("sheet {0} pictures={1} {2}", sheet.SheetName, (sheet.DrawingPatriarch as HSSFPatriarch)?.Children.Count ?? 0, string.Join(";", cells));
                                }
                            }
                            return true;
                        });
                    }
                    break;
                case "layout":
                    MainWindowChild.Enqueue(() =>
                    {
                        // Waits at least one second of step time so the arrange command has moved
                        // the windows before positions are read.
                        if (MainWindowChild.StepTime.TotalSeconds < 1) return false;
                        // Only visible `GraphForm` windows are listed, as
                        // "title@left,top,widthxheight". Two layout lines differ when tiling and
                        // cascading gave different geometry.
                        Print("layout {0}", string.Join(";", Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "GraphForm" && f.Visible)
                            .Select(f => f.Text + "@" + f.Left + "," + f.Top + "," + f.Width + "x" + f.Height)));
                        return true;
                    });
                    break;
                case "context":
                    {
                        // 출력 단추의 드롭다운 메뉴(단독: contextMenu_ShowFile, 연계: contextMenu_ShowFile_Con)
                        string menu = commands[i++];
                        string text = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            if (!MainWindowChild.Ready()) return false;
                            // `menu` is the name of a private `ContextMenu` field on the main
                            // window. Items are matched by exact text, mnemonics included.
                            MenuItem item = ((ContextMenu)Field(Window, menu)).MenuItems.Cast<MenuItem>().FirstOrDefault(m => m.Text == text);
                            if (item == null) return Fail("no item " + text);
                            MainWindowChild.Later(Window, item.PerformClick);
                            return true;
                        });
                    }
                    break;
                case "items":
                    {
                        string menu = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            // Prints the texts of every item in the named context menu, in menu
                            // order, without clicking anything.
                            Print("items {0} {1}", menu, string.Join(",", ((ContextMenu)Field(Window, menu)).MenuItems.Cast<MenuItem>().Select(m => m.Text)));
                            return true;
                        });
                    }
                    break;
                case "check":
                    {
                        // 창 안의 체크 상자나 단추를 글자로 찾아 누른다.
                        string type = commands[i++];
                        string text = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            // Unlike "window", this does not require the window to be visible; a
                            // hidden but undisposed window still matches.
                            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == type && !f.IsDisposed);
                            if (form == null) return MainWindowChild.StepTime.TotalSeconds > 10 && Fail("no " + type);
                            // Matches either the caption or the control name, so "button_Area" and
                            // a visible label both work. The first match in `Find`'s order wins.
                            ButtonBase button = MainWindowChild.Find<ButtonBase>(form, b => b.Text == text || b.Name == text);
                            if (button == null) return Fail("no button " + text);
                            CheckBox box = button as CheckBox;
                            // A check box is toggled by setting `Checked`, which raises
                            // `CheckedChanged`. Any other button gets a deferred `OnClick`.
                            if (box != null) box.Checked = !box.Checked;
                            else MainWindowChild.Later(form, () => Invoke(button, "OnClick", EventArgs.Empty));
                            return true;
                        });
                    }
                    break;
                case "effect":
                    {
                        // 툴바의 조절효과 창에서 row 번째 댐의 확인란을 누르고 창을 닫는다.
                        int row = int.Parse(commands[i++]);
                        MainWindowChild.Enqueue(() =>
                        {
                            if (!MainWindowChild.Ready()) return false;
                            MainWindowChild.ClickToolBar("조절효과");
                            return true;
                        });
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Visible("FloodForm");
                            DataGridView grid = form == null ? null : MainWindowChild.Find<DataGridView>(form, g => true);
                            // A grid with too few rows is treated like a missing window until the
                            // ten-second limit is reached.
                            if (grid == null || grid.RowCount <= row) return MainWindowChild.StepTime.TotalSeconds > 10 && Fail("no FloodForm");
                            // This sequence imitates ticking a grid check box: make the cell
                            // current, start editing, set the editing value, raise the
                            // content-click handler, then `EndEdit` to commit. The cast requires
                            // column 0 to be an editing cell such as a check box cell, and throws
                            // otherwise.
                            grid.CurrentCell = grid[0, row];
                            grid.BeginEdit(false);
                            ((IDataGridViewEditingCell)grid[0, row]).EditingCellFormattedValue = true;
                            Invoke(grid, "OnCellContentClick", new DataGridViewCellEventArgs(0, row));
                            grid.EndEdit();
                            // The window is closed right after the tick, so its effect is seen
                            // only in the later run and chart.
                            form.Close();
                            return true;
                        });
                    }
                    break;
                case "dialog":
                    {
                        // Mono 의 열기 대화상자: 제목을 보이고, 파일 이름 칸(두 번째 콤보)에 file 을 넣어 연다.
                        string file = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            // Found by the full name of the common dialog's nested form class,
                            // because its short name is not unique to open dialogs.
                            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm" && f.Visible);
                            if (dialog == null) return MainWindowChild.StepTime.TotalSeconds > 10 && Fail("no dialog");
                            Print("dialog {0}", dialog.Text);
                            // `ElementAt(1)` throws if the dialog has fewer than two combo boxes.
                            dialog.Controls.OfType<ComboBox>().ElementAt(1).Text = file;
                            // The button is found by its English caption "Open", and the press is
                            // deferred with `Later`.
                            MainWindowChild.Later(dialog, dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick);
                            return true;
                        });
                    }
                    break;
                case "levels":
                    {
                        // 창의 첫 차트 계열마다 가장 큰 값
                        string type = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            // Takes the first chart found depth-first in the visible window of
                            // that type.
                            Steema.TeeChart.TChart chart = All<Steema.TeeChart.TChart>(Visible(type)).First();
                            Print("levels {0} {1}", type, string.Join(";", chart.Series.Cast<Steema.TeeChart.Styles.Series>()
                                .Select(s => s.Title + "=" + Enumerable.Range(0, s.Count).Max(k => s.YValues[k]).ToString(CultureInfo.InvariantCulture))));
                            return true;
                        });
                    }
                    break;
                case "total":
                    {
                        // 통합모의 결과 창의 댐 차트: 댐수위-전/후 계열을 OUT_ZERO 와 WRKSPACE 의 {fileCode}MF.OUT [4] 와 비교한다.
                        string name = commands[i++], fileCode = commands[i++];
                        MainWindowChild.Enqueue(() =>
                        {
                            Form form = Visible("TotalForm");
                            if (form == null) return MainWindowChild.StepTime.TotalSeconds > 10 && Fail("no TotalForm");
                            // The chart is chosen by its header text, so the `name` argument must
                            // match a header exactly.
                            Steema.TeeChart.TChart chart = All<Steema.TeeChart.TChart>(form).First(c => c.Header.Text == name);
                            Func<string, string, bool> same = (title, folder) =>
                            {
                                Steema.TeeChart.Styles.Series series = chart.Series.Cast<Steema.TeeChart.Styles.Series>().First(s => s.Title == title);
                                // The folder argument ends with a backslash, so with code "GR"
                                // this reads e.g. `C:\COSFIM\WRKSPACE\GRMF.OUT`, using its first
                                // data set.
                                DRARODOR.COSFIM.Data out0 = new OutReader(folder + fileCode + "MF.OUT").DataSet[0];
                                // A series matches only if it has the same point count and every Y
                                // is within 1e-6 of column 4 of the same row.
                                return series.Count == out0.Count && Enumerable.Range(0, out0.Count).All(r => Math.Abs(series.YValues[r] - out0[r][4]) < 1e-6);
                            };
                            // Prints before/after as True or False. "전" is compared with the
                            // `OUT_ZERO` run and "후" with the `WRKSPACE` run.
                            Print("total {0} before={1} after={2}", name, same("댐수위-전", @"C:\COSFIM\OUT_ZERO\"), same("댐수위-후", @"C:\COSFIM\WRKSPACE\"));
                            return true;
                        });
                    }
                    break;
                default:
                    // Unknown commands go to `RunChild`'s reader with the same arguments, and its
                    // returned index is passed back unchanged.
                    return (int)RunAdd.Invoke(null, new object[] { command, commands, i });
            }
            return i;
        }

        /// <summary>
        /// 창의 차트 계열(이름:점 수)과 표의 행 수
        /// </summary>
        private static string Describe(Control form)
        {
            // Walks the whole control tree and lists charts, then spread sheets, then pictures,
            // then tab sets, each group in depth-first order, e.g. "chart[가람댐]=수위:3;총방류:2". A
            // window with none of these gives an empty string.
            List<string> parts = new List<string>();
            foreach (Steema.TeeChart.TChart chart in All<Steema.TeeChart.TChart>(form))
                parts.Add("chart[" + chart.Header.Text + "]=" + string.Join(";", chart.Series.Cast<Steema.TeeChart.Styles.Series>().Select(s => s.Title + ":" + s.Count)));
            foreach (FarPoint.Win.Spread.FpSpread spread in All<FarPoint.Win.Spread.FpSpread>(form))
                parts.Add("sheet=" + spread.ActiveSheet.RowCount + "x" + spread.ActiveSheet.ColumnCount);
            foreach (PictureBox box in All<PictureBox>(form))
                parts.Add("picture=" + (box.Image == null ? "none" : box.Image.Width + "x" + box.Image.Height));
            foreach (TabControl tabs in All<TabControl>(form))
                parts.Add("tabs=" + string.Join(";", tabs.TabPages.Cast<TabPage>().Select(p => p.Text)));
            return string.Join(" ", parts);
        }

        /// <summary>
        /// Depth-first pre-order over all descendants, excluding `parent` itself. A matching
        /// control's own children are searched too, so nested matches follow their container.
        /// </summary>
        private static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T inner in All<T>(c)) yield return inner;
            }
        }

        /// <summary>
        /// 표의 row 행부터 빈칸이 아닌 칸 "행,열=글자"
        /// </summary>
        private static string Cells(FarPoint.Win.Spread.SheetView sheet, int row)
        {
            List<string> cells = new List<string>();
            // Indexes are 0-based and cells with empty text are skipped. Starting at `row` skips
            // the header rows above it.
            for (int r = row; r < sheet.RowCount; r++)
                for (int c = 0; c < sheet.ColumnCount; c++)
                    if (!string.IsNullOrEmpty(sheet.Cells[r, c].Text)) cells.Add(r + "," + c + "=" + sheet.Cells[r, c].Text.Replace("\n", " "));
            return string.Join(";", cells);
        }

        private static IEnumerable Items(Form diagram)
        {
            // Reads the diagram's object list from the canvas's private "view" field and that
            // view's private "items" field.
            return (IEnumerable)Field(Field(MainWindowChild.Find<Control>(diagram, c => c.Name == "scrollCanvas1"), "view"), "items");
        }

        /// <summary>
        /// Searches from the runtime type up through its base types with `DeclaredOnly`, so
        /// protected members declared on framework base classes, such as `OnClick`, are found. Two
        /// overloads of one name on the same type make `GetMethod` throw `AmbiguousMatchException`,
        /// and no match at any level throws `MissingMethodException`.
        /// </summary>
        private static void Invoke(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null) { m.Invoke(o, args); return; }
            }
            throw new MissingMethodException(o.GetType().Name, method);
        }
    }

    /// <summary>
    /// 수행 뒤 결과 작업: 발전보 분석(발전보가 있는 하도의 PLT 줄), 저수지 단면, 유역도, ESP, 창 배치, 평가결과출력과 엑셀파일출력.
    /// </summary>
    [Collection("MainWindow")]
    public class ResultJobsTests
    {
        /// <summary>
        /// Opens the result windows from the diagram (graph, analysis, cross-section, basin map and
        /// ESP) and checks that the two window-arrangement menu commands print different layouts.
        /// </summary>
        [Fact]
        public void DiagramClicksOpenTheResultWindowsAndTheWindowMenuLaysThemOut()
        {
            string drive = EngineDrive.NewDrive();
            string[] lines = EngineDrive.Run(typeof(ResultJobsChild), drive, "login", "open", "run", "diagram", "objects",
                "click", "C1 다솜보", "left", "graph", "다솜보", "-", "middle", "가람댐", "window", "HorizontalGraphForm",
                "check", "DiagramSlideForm", "button_Area", "window", "AreaForm", "analysistype", "2", "check", "ESPSlideForm", "button_ESP", "window", "ESPForm",
                "click", "C1", "left", "menu", "창(&W)/바둑판식 배열", "layout", "menu", "창(&W)/계단식 배열", "layout", "exit");
            // Pins both the set and the order of the diagram's objects, including their type
            // names.
            Assert.Equal("objects 가람댐:ReservoirDam,나래댐:ReservoirDam,C1:Channel,C1 다솜보:DelayDam,C2:Channel,C2 라온보:DelayDam,시범교:OBSWL,1:SmallBasin,2:SmallBasin",
                EngineDrive.Line(lines, "objects"));
            // 발전보의 분석: SHMF.PLT 하도 묶음에서 발전보 번호(24 번 토큰)가 1 인 줄의 수위, 유입, 유출
            IO.PltData row = new PltReader(Path.Combine(drive, "COSFIM", "WRKSPACE", "SHMF.PLT"), 2024)[1].GetPowDam(1);
            // The analysis line must show the file's maxima formatted with 0.00 for level and 0.0
            // for flows.
            Assert.Equal(string.Format(CultureInfo.InvariantCulture, "analysis 분석결과 - 다솜보 wl={0:0.00} inflow={1:0.0} outflow={2:0.0}", row.WaterLevel.Max, row.Inflow.Max, row.Outflow.Max),
                EngineDrive.Line(lines, "analysis 분석결과 - 다솜보"));
            // The same line is also pinned to fixed numbers, so a change in the engine's output
            // shows up even if the file and the window agree.
            Assert.Equal("analysis 분석결과 - 다솜보 wl=29.60 inflow=341.9 outflow=285.8", EngineDrive.Line(lines, "analysis 분석결과 - 다솜보"));
            Assert.Equal("window HorizontalGraphForm 가람댐 횡단도 chart[가람댐]=수위:3;총방류:2", EngineDrive.Line(lines, "window HorizontalGraphForm"));
            Assert.Equal("window AreaForm 유역도 - SH picture=320x240", EngineDrive.Line(lines, "window AreaForm"));
            Assert.StartsWith("window ESPForm ESP 강우 입력 ", EngineDrive.Line(lines, "window ESPForm"));
            Assert.EndsWith(" tabs=가람댐;나래댐;하류", EngineDrive.Line(lines, "window ESPForm"));
            // Exactly one layout line per arrangement command. Unequal lines prove that the two
            // menu items placed the graph windows differently.
            string[] layouts = lines.Where(l => l.StartsWith("layout ", StringComparison.Ordinal)).ToArray();
            Assert.Equal(2, layouts.Length);
            Assert.NotEqual(layouts[0], layouts[1]);
            // The final line confirms the main window was disposed and no queued steps remained.
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void TheEvaluationAndExcelOutputsWriteWhatTheWindowsShow()
        {
            string drive = EngineDrive.NewDrive();
            // The export folder sits next to the fresh drive, so each run starts with an empty
            // folder.
            string folder = Path.Combine(Path.GetDirectoryName(drive), "xls");
            string[] lines = EngineDrive.Run(typeof(ResultJobsChild), drive, "login", "open", "run", "diagram",
                "click", "가람댐", "left", "graph", "가람댐", "GR", "click", "시범교", "left",
                "context", "contextMenu_ShowFile", "평가결과출력", "message",
                "context", "contextMenu_ShowFile", "엑셀파일출력", "excel", folder, "message", "exit");
            // Printed by the forwarded "graph … GR" command, confirming that the graph's table and
            // analysis agree with the "GR" files.
            Assert.Equal("compare GR table=True analysis=True", EngineDrive.Line(lines, "compare "));
            // 평가결과: 그래프마다 한 시트, MF.PLT 의 평가 점수
            string evaluation = Directory.GetFiles(Path.Combine(drive, "COSFIM", "WRKSPACE"), "평가결과(*).xls").Single();
            HSSFWorkbook book;
            using (FileStream stream = File.OpenRead(evaluation)) book = new HSSFWorkbook(stream);
            // One sheet per open graph window, in window order.
            Assert.Equal(new[] { "가람댐", "하류 - 시범교 수위국" }, Enumerable.Range(0, book.NumberOfSheets).Select(k => book.GetSheetName(k)));
            List<PltResultData> scores = new PltResultReader(Path.Combine(drive, "COSFIM", "WRKSPACE", "GRMF.PLT")).ValueList;
            Assert.NotEmpty(scores);
            // Row index 28 + k is 0-based (sheet row 29 + k). Column 0 holds the score name and
            // column 4 its value, which is compared after rounding to six decimals.
            for (int k = 0; k < scores.Count; k++)
            {
                Assert.Equal(scores[k].Name, book.GetSheetAt(0).GetRow(28 + k).GetCell(0).StringCellValue);
                Assert.Equal(scores[k].Value, book.GetSheetAt(0).GetRow(28 + k).GetCell(4).NumericCellValue, 6);
            }
            // 엑셀파일출력: 분석 창이 보인 최고 수위, 최대 유입/방류가 댐 시트에
            string analysis = EngineDrive.Line(lines, "analysis 분석결과 - 가람댐");
            Assert.Equal("export 엑셀 파일로 출력하기 items=가람댐;하류 - 시범교 수위국", EngineDrive.Line(lines, "export "));
            string dam = EngineDrive.Line(lines, "sheet 가람댐 ");
            Assert.StartsWith("sheet 가람댐 pictures=1 ", dam);
            // Level is at row 30, column 7 and inflow at row 36, column 2 of the dam sheet, both
            // 1-based as printed by the "excel" step.
            Assert.Contains(";30,7=" + double.Parse(Between(analysis, "wl=", " "), CultureInfo.InvariantCulture) + ";", dam);
            Assert.Contains(";36,2=" + double.Parse(Between(analysis, "inflow=", " "), CultureInfo.InvariantCulture) + ";", dam);
            // Outflow is the last token of the analysis line, so everything after "outflow=" (8
            // characters) is taken.
            Assert.Contains(";36,7=" + double.Parse(analysis.Substring(analysis.IndexOf("outflow=") + 8), CultureInfo.InvariantCulture) + ";", dam);
            Assert.Contains(";38,7=3.23;", EngineDrive.Line(lines, "sheet 하류 - 시범교 수위국 "));
            // The last message shown after the export is the spreadsheet-program notice, checked
            // word for word.
            Assert.Equal("message 엑셀 프로그램이 설치되어있는 지 확인하세요", lines.Last(l => l.StartsWith("message ", StringComparison.Ordinal)));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void TheCombinedChartsAndTheRegulationEffectShowTheRunsLevels()
        {
            string drive = EngineDrive.NewDrive();
            string[] lines = EngineDrive.Run(typeof(ResultJobsChild), drive, "login", "open", "mode", "2", "run", "diagram",
                "check", "ControlSlideForm", "checkBox_IsTotal", "window", "TotalForm", "total", "가람댐", "GR",
                "mode", "1", "effect", "0", "run", "diagram", "click", "시범교", "right", "window", "EffectGraphForm", "levels", "EffectGraphForm", "exit");
            // 통합모의 결과: BASIN.SPEC 의 TOTAL 지점마다 차트, 댐 수위의 전/후가 OUT_ZERO/WRKSPACE 의 GRMF.OUT
            string total = EngineDrive.Line(lines, "window TotalForm ");
            foreach (string chart in new[] { "가람댐", "나래댐", "다솜보", "라온보", "하류 - 시범교 수위국" })
                Assert.Contains(" chart[" + chart + "]=관측", total);
            Assert.Equal("total 가람댐 before=True after=True", EngineDrive.Line(lines, "total "));
            // 조절효과: 시범교의 계산 수위 최대값, 방류 없는 결과(OUT_ZERO)와 방류한 결과(WRKSPACE)의 SHMF.GRP
            Func<string, string> peak = folder =>
            {
                DRARODOR.COSFIM.Data grp = new HnGrpReader(Path.Combine(drive, "COSFIM", folder, "SHMF.GRP")).DataSet[1];
                return Enumerable.Range(0, grp.Count).Max(r => grp[r][1]).ToString(CultureInfo.InvariantCulture);
            };
            // Two series of two points each: one level without regulation and one with.
            Assert.Equal("window EffectGraphForm 시범교 수위국 조절효과 실적 chart[시범교]=계산수위-WI:2;계산수위-W0:2", EngineDrive.Line(lines, "window EffectGraphForm"));
            Assert.Equal("levels EffectGraphForm 계산수위-WI=" + peak("OUT_ZERO") + ";계산수위-W0=" + peak("WRKSPACE"), EngineDrive.Line(lines, "levels "));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void SingleModeFillersFileViewersAndTheAllDamReport()
        {
            string drive = EngineDrive.NewDrive();
            string folder = Path.Combine(Path.GetDirectoryName(drive), "xls");
            // The list is built in code so the file-viewer commands below can be added in loops.
            List<string> commands = new List<string> { "login", "run", "diagram", "click", "Channel:1", "left", "graph", "하도 1", "-",
                "click", "SmallBasin:2", "left", "graph", "소유역 2", "-", "click", "가람교", "left", "graph", "가람교", "-",
                "context", "contextMenu_ShowFile", "엑셀파일출력", "excel", folder, "message" };
            foreach (string item in new[] { "GRP", "GSB", "OUT", "BLC", "OPT", "DAT", "PLT", "Chann1.OU", "SUB-Q.OUT", "CHA-Q.OUT" })
                commands.AddRange(new[] { "output", item + " 파일출력", "wait", "1" });
            // 엔진이 쓰지 않는 파일(REP, Basin1.OU, DSM)과 사용자가 켜지 않은 입력(RAOBS, BAOBS, BASEFL)
            foreach (string item in new[] { "REP 파일출력", "RAOBS.DAT 파일출력", "BAOBS.DAT 파일출력", "BASEFL.DAT 파일출력", "Basin1.OU 파일출력", "DSM 파일 출력" })
                commands.AddRange(new[] { "output", item, "message" });
            commands.AddRange(new[] { "menu", "파일(&F)/모든댐 분석결과 출력", "message", "exit" });
            string[] lines = EngineDrive.Run(typeof(ResultJobsChild), drive, commands.ToArray());
            // 상류의 하도, 소유역, 수위국 시트: 분석 창이 보인 최고 수위(39,7)와 최대 유입(40,9); 하도 1 은 GRMF.PLT 와 한 번 비교
            Assert.Equal(new IO.PltReader(Path.Combine(drive, "COSFIM", "WRKSPACE", "GRMF.PLT"), 2024)[1][0].WaterLevel.Max.ToString("0.00"),
                Between(EngineDrive.Line(lines, "analysis 분석결과 - 가람댐 유역 - 하도 1 "), "wl=", " "));
            foreach (string sheet in new[] { "가람댐 유역 - 하도 1", "가람댐 유역 - 소유역 2", "가람댐 유역 - 가람교 수위국" })
                SameAsAnalysis(lines, sheet, "39,7", "40,9");
            string[] viewed = lines.Where(l => l.StartsWith("notepad.exe ", StringComparison.Ordinal)).ToArray();
            Assert.Equal(new[] { "GRMF.GRP", "GRMF.GSB", "GRMF.OUT", "GRMF.OPT", "GRMF.DAT", "GRMF.PLT", "GRCHANN1.OU", "GRSUB-Q.OUT", "GRCHA-Q.OUT" }
                .Select(f => @"notepad.exe C:\COSFIM\WRKSPACE\" + f), viewed.Where(l => !l.EndsWith("GRMF.BLC", StringComparison.Ordinal)));
            Assert.Contains(lines, l => l.Contains("COSFIM 블럭 파일 : 가람댐 유역"));
            string[] messages = lines.Where(l => l.StartsWith("message ", StringComparison.Ordinal)).ToArray();
            // `Skip(1)` passes over the export's own message. The next six are the missing-file
            // notices, in command order.
            Assert.Equal(Enumerable.Repeat("message 파일이 존재하지 않습니다.", 6), messages.Skip(1).Take(6));
            // The all-dam report ends with the notice naming the report template path.
            Assert.Equal(@"message 엑셀 프로그램이 설치되어있는 지 확인하세요. C:\COSFIM\GUI\EXCEL\Report.xls", messages.Last());
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void LinkedModeExcelExportAndFileViewers()
        {
            string drive = EngineDrive.NewDrive();
            string folder = Path.Combine(Path.GetDirectoryName(drive), "xls");
            string[] lines = EngineDrive.Run(typeof(ResultJobsChild), drive, "login", "open", "mode", "2", "run", "diagram",
                "click", "가람댐", "left", "graph", "가람댐", "-", "click", "C1 다솜보", "left", "graph", "다솜보", "-",
                "click", "Channel:C1", "left", "graph", "하도 1", "-", "click", "SmallBasin:1", "left", "graph", "소유역 1", "-",
                "click", "시범교", "left", "graph", "시범교", "-",
                "context", "contextMenu_ShowFile_Con", "엑셀파일출력", "excel", folder, "message",
                "context", "contextMenu_ShowFile_Con", "DAM 파일출력", "dialog", "SHMF.DAM", "wait", "1",
                "context", "contextMenu_ShowFile_Con", "OU1 파일출력", "dialog", "SHPDAMOP.OU1", "wait", "1",
                "context", "contextMenu_ShowFile_Con", "OU2 파일출력", "dialog", "SHPDAMOP.OU2", "wait", "1", "exit");
            // In linked mode, the first workbook line's file name starts with "연계운영(".
            Assert.StartsWith("xls 연계운영(", EngineDrive.Line(lines, "xls "));
            SameAsAnalysis(lines, "가람댐", "30,7", "36,2");
            SameAsAnalysis(lines, "다솜보", "27,7", "33,2");
            foreach (string sheet in new[] { "하류 - 하도 1", "하류 - 소유역 1", "하류 - 시범교 수위국" })
                SameAsAnalysis(lines, sheet, "39,7", "40,9");
            // 연계 메뉴의 파일은 열기 대화상자에서 고른다.
            string[] dialogs = lines.Where(l => l.StartsWith("dialog ", StringComparison.Ordinal)).ToArray();
            // Each linked-mode file command opens a dialog, whose titles appear in command order.
            Assert.Equal(new[] { "dialog SHMF.DAM 열기", "dialog OU1 열기", "dialog OU2 열기" }, dialogs);
            string[] viewed = lines.Where(l => l.StartsWith("notepad.exe ", StringComparison.Ordinal)).ToArray();
            // One viewer line per dialog, each ending with the file name typed into that dialog.
            Assert.Equal(3, viewed.Length);
            Assert.EndsWith("SHMF.DAM", viewed[0]);
            Assert.EndsWith("SHPDAMOP.OU1", viewed[1]);
            Assert.EndsWith("SHPDAMOP.OU2", viewed[2]);
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        /// <summary>
        /// 엑셀 시트의 수위 칸과 유입 칸이 그 그래프의 분석 창이 보인 값과 같다.
        /// </summary>
        private static void SameAsAnalysis(string[] lines, string sheet, string levelCell, string inflowCell)
        {
            // A trailing space is added so `Between` always finds an end for the value it reads,
            // and the line is located by the sheet name plus " wl=".
            string analysis = EngineDrive.Line(lines, "analysis 분석결과 - " + sheet + " wl=") + " ";
            // A trailing ";" lets the last cell of the sheet match the ";r,c=value;" pattern like
            // any other.
            string cells = EngineDrive.Line(lines, "sheet " + sheet + " ") + ";";
            // Values are parsed and re-printed as doubles so that trailing zeros in the window
            // text, e.g. "341.90", do not break the match.
            Assert.Contains(";" + levelCell + "=" + double.Parse(Between(analysis, "wl=", " "), CultureInfo.InvariantCulture) + ";", cells);
            Assert.Contains(";" + inflowCell + "=" + double.Parse(Between(analysis, "inflow=", " "), CultureInfo.InvariantCulture) + ";", cells);
        }

        private static string Between(string text, string start, string end)
        {
            // Returns the text after the first `start` and before the next `end`. For example,
            // `Between("wl=29.60 inflow=341.9", "wl=", " ")` gives "29.60".
            int i = text.IndexOf(start, StringComparison.Ordinal) + start.Length;
            return text.Substring(i, text.IndexOf(end, i, StringComparison.Ordinal) - i);
        }
    }
}
