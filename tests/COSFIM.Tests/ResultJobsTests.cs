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

namespace COSFIM.Tests
{
    /// <summary>
    /// 주 창의 결과 작업(issue 14): 수행 뒤 모식도와 유역도, 객체별 결과 창(그래프, 분석, 방류량 결정, 조절효과, 저수지 단면),
    /// 통합/ESP 슬라이드 창, 창 배치, 출력 메뉴(평가결과, 파일 보기, 엑셀 파일, 모든댐 분석결과)를 사용자처럼 누르고 본 것을 출력한다.
    /// <see cref="RunChild"/> 의 명령(run, diagram, click, graph, mode, ...)은 그대로 넘긴다.
    /// </summary>
    public static class ResultJobsChild
    {
        private static readonly MethodInfo RunAdd = typeof(RunChild).GetMethod("Add", BindingFlags.Static | BindingFlags.NonPublic);

        private static void Print(string format, params object[] args)
        {
            MainWindowChild.Print(format, args);
        }

        public static int Main(string[] commands)
        {
            return MainWindowChild.Run(commands, Add);
        }

        private static Form Window
        {
            get { return MainWindowChild.MainForm; }
        }

        private static object Field(object o, string name)
        {
            return MainWindowChild.Field(o, name);
        }

        private static Form Visible(string type)
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == type && f.Visible && !f.IsDisposed);
        }

        private static bool Fail(string text)
        {
            Print("failed {0}", text);
            return true;
        }

        private static int Add(string command, string[] commands, int i)
        {
            switch (command)
            {
                case "objects":
                    MainWindowChild.Enqueue(() =>
                    {
                        Form diagram = MainWindowChild.Open("DiagramForm");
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
                            DrawObject target = Items(diagram).Cast<DrawObject>().First(o => o.Name == name);
                            Control view = (Control)Field(MainWindowChild.Find<Control>(diagram, c => c.Name == "scrollCanvas1"), "view");
                            MouseEventArgs e = new MouseEventArgs(MouseButtons.Middle, 1, target.CenterPoint.X, target.CenterPoint.Y, 0);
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
                            if (form == null) return MainWindowChild.StepTime.TotalSeconds > 10 && Fail("no " + type);
                            Print("window {0} {1} {2}", type, form.Text, Describe(form));
                            return true;
                        });
                    }
                    break;
                case "analysis":
                    MainWindowChild.Enqueue(() =>
                    {
                        Form analysis = MainWindowChild.Open("AnalysisForm");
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
                            if (!MainWindowChild.Ready()) return false;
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
                            Directory.CreateDirectory(folder);
                            MainWindowChild.Find<TextBox>(form, t => t.Name == "txtFilePath").Text = folder;
                            CheckedListBox list = MainWindowChild.Find<CheckedListBox>(form, c => true);
                            Print("export {0} items={1}", form.Text, string.Join(";", list.Items.Cast<object>()));
                            MainWindowChild.Later(form, () => Invoke(MainWindowChild.Find<Button>(form, b => b.Name == "btnOK"), "OnClick", EventArgs.Empty));
                            return true;
                        });
                        MainWindowChild.Enqueue(() =>
                        {
                            if (Visible("ExcelExportForm") != null && Visible("MessageBoxForm") == null && MainWindowChild.StepTime.TotalSeconds < 30) return false;
                            foreach (string file in Directory.GetFiles(folder, "*.xls"))
                            {
                                HSSFWorkbook book;
                                using (FileStream stream = File.OpenRead(file)) book = new HSSFWorkbook(stream);
                                Print("xls {0} sheets={1}", Path.GetFileName(file), string.Join(";", Enumerable.Range(0, book.NumberOfSheets).Select(k => book.GetSheetName(k))));
                                for (int k = 0; k < book.NumberOfSheets; k++)
                                {
                                    ISheet sheet = book.GetSheetAt(k);
                                    List<string> cells = new List<string>();
                                    for (int r = 0; r <= sheet.LastRowNum; r++)
                                    {
                                        IRow row = sheet.GetRow(r);
                                        if (row == null) continue;
                                        foreach (ICell cell in row.Cells)
                                        {
                                            string text = new DataFormatter(CultureInfo.InvariantCulture).FormatCellValue(cell);
                                            if (text.Length > 0) cells.Add((r + 1) + "," + (cell.ColumnIndex + 1) + "=" + text.Replace("\n", " "));
                                        }
                                    }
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
                        if (MainWindowChild.StepTime.TotalSeconds < 1) return false;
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
                            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == type && !f.IsDisposed);
                            if (form == null) return MainWindowChild.StepTime.TotalSeconds > 10 && Fail("no " + type);
                            ButtonBase button = MainWindowChild.Find<ButtonBase>(form, b => b.Text == text || b.Name == text);
                            if (button == null) return Fail("no button " + text);
                            CheckBox box = button as CheckBox;
                            if (box != null) box.Checked = !box.Checked;
                            else MainWindowChild.Later(form, () => Invoke(button, "OnClick", EventArgs.Empty));
                            return true;
                        });
                    }
                    break;
                default:
                    return (int)RunAdd.Invoke(null, new object[] { command, commands, i });
            }
            return i;
        }

        /// <summary>
        /// 창의 차트 계열(이름:점 수)과 표의 행 수
        /// </summary>
        private static string Describe(Control form)
        {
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
            for (int r = row; r < sheet.RowCount; r++)
                for (int c = 0; c < sheet.ColumnCount; c++)
                    if (!string.IsNullOrEmpty(sheet.Cells[r, c].Text)) cells.Add(r + "," + c + "=" + sheet.Cells[r, c].Text.Replace("\n", " "));
            return string.Join(";", cells);
        }

        private static IEnumerable Items(Form diagram)
        {
            return (IEnumerable)Field(Field(MainWindowChild.Find<Control>(diagram, c => c.Name == "scrollCanvas1"), "view"), "items");
        }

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
        [Fact]
        public void DiagramClicksOpenTheResultWindowsAndTheWindowMenuLaysThemOut()
        {
            string drive = EngineDrive.NewDrive();
            string[] lines = EngineDrive.Run(typeof(ResultJobsChild), drive, "login", "open", "run", "diagram", "objects",
                "click", "C1 다솜보", "left", "graph", "다솜보", "-", "middle", "가람댐", "window", "HorizontalGraphForm",
                "check", "DiagramSlideForm", "button_Area", "window", "AreaForm", "analysistype", "2", "check", "ESPSlideForm", "button_ESP", "window", "ESPForm",
                "click", "C1", "left", "menu", "창(&W)/바둑판식 배열", "layout", "menu", "창(&W)/계단식 배열", "layout", "exit");
            Assert.Equal("objects 가람댐:ReservoirDam,나래댐:ReservoirDam,C1:Channel,C1 다솜보:DelayDam,C2:Channel,C2 라온보:DelayDam,시범교:OBSWL,1:SmallBasin,2:SmallBasin",
                EngineDrive.Line(lines, "objects"));
            // 발전보의 분석: SHMF.PLT 하도 묶음에서 발전보 번호(24 번 토큰)가 1 인 줄의 수위, 유입, 유출
            IO.PltData row = new PltReader(Path.Combine(drive, "COSFIM", "WRKSPACE", "SHMF.PLT"), 2024)[1].GetPowDam(1);
            Assert.Equal(string.Format(CultureInfo.InvariantCulture, "analysis 분석결과 - 다솜보 wl={0:0.00} inflow={1:0.0} outflow={2:0.0}", row.WaterLevel.Max, row.Inflow.Max, row.Outflow.Max),
                EngineDrive.Line(lines, "analysis 분석결과 - 다솜보"));
            Assert.Equal("analysis 분석결과 - 다솜보 wl=29.60 inflow=341.9 outflow=285.8", EngineDrive.Line(lines, "analysis 분석결과 - 다솜보"));
            Assert.Equal("window HorizontalGraphForm 가람댐 횡단도 chart[가람댐]=수위:3;총방류:2", EngineDrive.Line(lines, "window HorizontalGraphForm"));
            Assert.Equal("window AreaForm 유역도 - SH picture=320x240", EngineDrive.Line(lines, "window AreaForm"));
            Assert.StartsWith("window ESPForm ESP 강우 입력 ", EngineDrive.Line(lines, "window ESPForm"));
            Assert.EndsWith(" tabs=가람댐;나래댐;하류", EngineDrive.Line(lines, "window ESPForm"));
            string[] layouts = lines.Where(l => l.StartsWith("layout ", StringComparison.Ordinal)).ToArray();
            Assert.Equal(2, layouts.Length);
            Assert.NotEqual(layouts[0], layouts[1]);
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        [Fact]
        public void TheEvaluationAndExcelOutputsWriteWhatTheWindowsShow()
        {
            string drive = EngineDrive.NewDrive();
            string folder = Path.Combine(Path.GetDirectoryName(drive), "xls");
            string[] lines = EngineDrive.Run(typeof(ResultJobsChild), drive, "login", "open", "run", "diagram",
                "click", "가람댐", "left", "graph", "가람댐", "GR", "click", "시범교", "left",
                "context", "contextMenu_ShowFile", "평가결과출력", "message",
                "context", "contextMenu_ShowFile", "엑셀파일출력", "excel", folder, "message", "exit");
            Assert.Equal("compare GR table=True analysis=True", EngineDrive.Line(lines, "compare "));
            // 평가결과: 그래프마다 한 시트, MF.PLT 의 평가 점수
            string evaluation = Directory.GetFiles(Path.Combine(drive, "COSFIM", "WRKSPACE"), "평가결과(*).xls").Single();
            HSSFWorkbook book;
            using (FileStream stream = File.OpenRead(evaluation)) book = new HSSFWorkbook(stream);
            Assert.Equal(new[] { "가람댐", "하류 - 시범교 수위국" }, Enumerable.Range(0, book.NumberOfSheets).Select(k => book.GetSheetName(k)));
            List<PltResultData> scores = new PltResultReader(Path.Combine(drive, "COSFIM", "WRKSPACE", "GRMF.PLT")).ValueList;
            Assert.NotEmpty(scores);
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
            Assert.Contains(";30,7=" + double.Parse(Between(analysis, "wl=", " "), CultureInfo.InvariantCulture) + ";", dam);
            Assert.Contains(";36,2=" + double.Parse(Between(analysis, "inflow=", " "), CultureInfo.InvariantCulture) + ";", dam);
            Assert.Contains(";36,7=" + double.Parse(analysis.Substring(analysis.IndexOf("outflow=") + 8), CultureInfo.InvariantCulture) + ";", dam);
            Assert.Contains(";38,7=3.23;", EngineDrive.Line(lines, "sheet 하류 - 시범교 수위국 "));
            Assert.Equal("message 엑셀 프로그램이 설치되어있는 지 확인하세요", lines.Last(l => l.StartsWith("message ", StringComparison.Ordinal)));
            Assert.Equal("ended disposed=True steps left=0", EngineDrive.Line(lines, "ended"));
        }

        private static string Between(string text, string start, string end)
        {
            int i = text.IndexOf(start, StringComparison.Ordinal) + start.Length;
            return text.Substring(i, text.IndexOf(end, i, StringComparison.Ordinal) - i);
        }
    }
}
