/*
 * Drives the simulator administrator program and its forms from child processes and checks the
 * lines those processes print. AdminTests and AdminProgramTests start a child through EngineDrive
 * whose entry point is AdminChild.Main or AdminProgramChild.Main, then assert on its output.
 * AdminChild opens single admin forms by reflection, edits their DataSet, commits, and reads the
 * value back through a new form or through the files a run writes. AdminProgramChild starts the
 * whole admin program and feeds it a queue of polled steps from a WinForms timer. Each step waits
 * for a window, acts on it, and prints what it saw, and the last queued step ends the message
 * loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Xunit;
using static COSFIM.Tests.MainWindowChild;

namespace COSFIM.Tests
{
    /// <summary>
    /// 시뮬레이터 관리자(COSFIMSimulatorAdmin): 수문자료 관리가 고친 값을 MF.DAT 에 남기고, 메시지 내용 창이 캐럿 위치에 넣는다.
    /// </summary>
    [Collection("WinForms")]
    public class AdminTests
    {
        /// <summary>
        /// 메시지 내용 창의 ※ 단추는 캐럿 위치(여기서는 끝)에 넣는다.
        /// </summary>
        [Fact]
        public void DescFormInsertsAtCaret()
        {
            // The form is created directly from the admin assembly, without the admin program
            // running around it.
            using (Form form = AdminChild.Create("MessageMgr.DescForm"))
            {
                form.GetType().GetProperty("Description").SetValue(form, "호우 주의", null);
                // The text box and Insert are private, so both are reached by reflection with
                // NonPublic instance binding.
                RichTextBox box = (RichTextBox)form.GetType().GetField("richTextBox1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                // The caret is moved to the end so that inserting "※" into "호우 주의" must give "호우
                // 주의※". If the caret were left at 0, the mark would come first.
                box.SelectionStart = box.TextLength;
                // Invoke passes the mark as Insert's only argument.
                form.GetType().GetMethod("Insert", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { "※" });
                Assert.Equal("호우 주의※", form.GetType().GetProperty("Description").GetValue(form, null));
            }
        }

        /// <summary>
        /// Runs AdminChild.Main in a child process on a fresh drive. Any first argument other than
        /// "edit-run", such as "run", takes the two-pass edit-and-reload path.
        /// </summary>
        [Fact]
        public void HydroDataEditIsKept()
        {
            // Each test gets its own drive, so files written by one run cannot leak into another.
            string drive = EngineDrive.NewDrive();
            string[] lines = EngineDrive.Run(typeof(AdminChild), drive, "run");

            Assert.Contains("edit kept 123.45", lines);
        }

        /// <summary>
        /// 검색(두 번, 두 번째는 둘째 쪽 표에 포커스가 있을 때)으로 연 수문자료 편집 창에서 가람댐 첫 시각의 강우를 40 으로 고치고
        /// 수행하면, 그 값이 수행이 다시 쓴 MF.DAT 와 결과(GRMF.OUT 의 첫 시각 유역평균강우)에 남는다.
        /// River 의 시작 시각은 초가 남은 지금 시각이다.
        /// </summary>
        [Fact]
        public void HydroEditReachesRun()
        {
            // The "edit-run" argument makes AdminChild.Main go to EditRun, which searches, edits,
            // commits and runs the process.
            string drive = EngineDrive.NewDrive();
            string[] lines = EngineDrive.Run(typeof(AdminChild), drive, "edit-run");

            // "dat 40.0" is the fifth field of GRMF.DAT's second line after the run rewrote the
            // file.
            Assert.Contains("dat 40.0", lines);
            // 가람댐 유역의 두 강우관측소(40, 0)의 평균
            Assert.Contains("out rain 20.0", lines);
        }
    }

    /// <summary>
    /// 드라이브 대체본 아래에서 수문자료 관리 창으로 가람댐 자료(수위관측소 표)의 첫 값을 고쳐 저장한 뒤 새 창으로 다시 읽는다.
    /// </summary>
    public static class AdminChild
    {
        /// <summary>
        /// Loads COSFIMSimulatorAdmin.exe from the folder that holds the COSFIM.Data assembly.
        /// GetType with throwOnError true fails loudly on a wrong type name, and CreateInstance
        /// with true also accepts a non-public parameterless constructor.
        /// </summary>
        public static Form Create(string typeName)
        {
            Assembly admin = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(COSFIM.Data.RiverSet).Assembly.Location), "COSFIMSimulatorAdmin.exe"));
            return (Form)Activator.CreateInstance(admin.GetType(typeName, true), true);
        }

        /// <summary>
        /// Returns 0 as the child's exit code. It prints "edit kept" only on the second pass.
        /// </summary>
        public static int Main(string[] commands)
        {
            if (commands.Length > 0 && commands[0] == "edit-run") return EditRun();
            COSFIM.Data.RiverSet riverSet = new COSFIM.Data.RiverSet();

            // Two separate forms are used so that pass 1 sees the value only if pass 0's Commit
            // stored it outside the form.
            for (int pass = 0; pass < 2; pass++)
            {
                using (DRARODOR.Forms.BaseForm form = (DRARODOR.Forms.BaseForm)Create("COSFIMSimulatorAdmin.DataEditForm"))
                {
                    // The indexer slot 0 takes the RiverSet the form works on. It is set before
                    // Show and before clicking the load button.
                    form[0] = riverSet;
                    form.Show();
                    // Find searches the control tree for a Button whose text is exactly "불러오기".
                    // The cast and the click fail with an exception if no such button exists.
                    Button load = Find<Button>(form, "불러오기");
                    load.PerformClick();
                    System.Data.DataSet data = (System.Data.DataSet)form.GetType().GetProperty("DataSet").GetValue(form, null);
                    // Table index 1 is the table edited here. Row 0, column 1 holds the first
                    // value.
                    System.Data.DataTable table = data.Tables[1];
                    if (pass == 0)
                    {
                        table.Rows[0][1] = 123.45;
                        // Commit is looked up as a public method by name and called with no
                        // arguments. Without it, pass 1 would not see 123.45.
                        form.GetType().GetMethod("Commit").Invoke(form, null);
                    }
                    else
                    {
                        // "0.00" formatting turns the stored 123.45 into the exact text the test
                        // looks for.
                        Console.WriteLine("edit kept " + Convert.ToDouble(table.Rows[0][1]).ToString("0.00"));
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 관리자의 검색(SimulDataForm), 편집, 수행(OnRun 처럼 Commit 뒤 SimulProcess)을 차례로 하고 MF.DAT 와 MF.OUT 의 첫 시각을 출력한다.
        /// </summary>
        private static int EditRun()
        {
            // A new RiverSet is used. Its current river is pointed at the data named "가람댐" before
            // the search form reads it.
            COSFIM.Data.RiverSet riverSet = new COSFIM.Data.RiverSet();
            COSFIM.Data.River river = riverSet.CurrentRiver;
            river.CurrentData = river.GetData("가람댐");
            using (DRARODOR.Forms.BaseForm form = (DRARODOR.Forms.BaseForm)Create("COSFIMSimulatorAdmin.SimulDataForm"))
            {
                form.Show();
                // The search is repeated twice. The second time, the grid on the second tab page
                // has focus while slot 0 is reassigned.
                for (int search = 0; search < 2; search++)
                {
                    form[0] = river;
                    // Slot 1 is cleared each time so that only the river in slot 0 drives the
                    // search.
                    form[1] = null;
                    TabControl tabs = FindControl<TabControl>(form);
                    tabs.SelectedIndex = 1;
                    FindControl<DataGridView>(tabs.TabPages[1]).Focus();
                    // DoEvents lets the tab switch and the focus change be handled before the next
                    // pass or the edit.
                    Application.DoEvents();
                }
                System.Data.DataSet data = (System.Data.DataSet)form.GetType().GetProperty("DataSet").GetValue(form, null);
                // Table 0, row 0, column 1 is the first time step's rainfall. 40.0 is the value
                // the test expects to find in GRMF.DAT and, averaged, in GRMF.OUT.
                data.Tables[0].Rows[0][1] = 40.0;
                // Commit comes before the run, as in OnRun, so the process reads the edited data.
                form.GetType().GetMethod("Commit").Invoke(form, null);

                // SimulProcess is built by reflection with a possibly non-public constructor. It
                // takes the workspace folder, the same RiverSet the form edited, and null for the
                // third argument.
                COSFIM.Process.Process process = (COSFIM.Process.Process)Activator.CreateInstance(form.GetType().Assembly.GetType("COSFIMSimulatorAdmin.SimulProcess", true),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { @"C:\COSFIM\WRKSPACE\", riverSet, null }, null);
                process.Run();
            }
            // Line index 1 is GRMF.DAT's second line. Splitting on spaces with empty entries
            // removed makes dat[4] its fifth field, no matter how wide the columns are.
            string[] dat = File.ReadAllLines(@"C:\COSFIM\WRKSPACE\GRMF.DAT")[1].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Console.WriteLine("dat " + dat[4]);
            string[] output = File.ReadAllLines(@"C:\COSFIM\WRKSPACE\GRMF.OUT");
            // The first data row is the line just after the first line starting with "-". If no
            // such line exists, FindIndex returns -1 and first becomes 0.
            int first = Array.FindIndex(output, line => line.StartsWith("-")) + 1;
            // Token 1 of that row is the rainfall column that the test compares with "20.0".
            Console.WriteLine("out rain " + output[first].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]);
            return 0;
        }

        /// <summary>
        /// Depth-first search in Controls order. A control is tested before its children, the first
        /// match wins, and null comes back only when no control in the tree matches.
        /// </summary>
        public static T FindControl<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T) return (T)control;
                T found = FindControl<T>(control);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Same walk as FindControl, but a match also needs the control's Text to equal text
        /// exactly (case-sensitive).
        /// </summary>
        private static T Find<T>(Control parent, string text) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T && control.Text == text) return (T)control;
                T found = Find<T>(control, text);
                if (found != null) return found;
            }
            return null;
        }
    }
    /// <summary>
    /// 관리자 프로그램을 시작해 웹서비스 대역 서버에 master 로 로그인하고(<see cref="AdminProgramChild"/>), 시나리오 메뉴의 창으로
    /// 시나리오 관리와 결과 항목, 메시지 관리, 통합매개변수 관리의 일을 한 번씩 한다.
    /// </summary>
    public class AdminProgramTests : IClassFixture<WebServiceFixture>
    {
        /// <summary>
        /// The shared fixture supplies SystemFolder, whose ServerInfo.txt tells each child where
        /// the web service is.
        /// </summary>
        private readonly WebServiceFixture fixture;

        public AdminProgramTests(WebServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        private string[] Run(string job)
        {
            // The ServerInfo.txt copy overwrites any existing file in the new drive's
            // COSFIM/GUI/SYSTEMFILE folder.
            string drive = EngineDrive.NewDrive();
            File.Copy(fixture.SystemFolder + "ServerInfo.txt", Path.Combine(drive, "COSFIM", "GUI", "SYSTEMFILE", "ServerInfo.txt"), true);
            string[] lines = EngineDrive.Run(typeof(AdminProgramChild), drive, job);
            // A child that hits the watchdog timeout exits without printing an "ended" line, so
            // this assert catches stalled or failed runs.
            Assert.Equal("ended steps left=0", EngineDrive.Line(lines, "ended"));
            return lines;
        }

        private static string[] Lines(string[] lines, string prefix)
        {
            // Keeps output order and uses an ordinal prefix test, so culture cannot change which
            // Korean lines match.
            return lines.Where(l => l.StartsWith(prefix, StringComparison.Ordinal)).ToArray();
        }

        /// <summary>
        /// 시나리오 관리: 신규 행에 나래댐과 설명을 넣어 저장하면 설명으로 검색한 목록에 다시 나온다. 결과 항목: 그 시나리오의 결과를
        /// 삭제 단추로 지우면 서버에서도 목록에서도 없어진다. 끝에 시나리오를 지운다.
        /// </summary>
        [Fact]
        public void ASavedScenarioIsListedAgainAndItsResultIsDeletedFromTheList()
        {
            // The command name is spelled "senario", as AdminProgramChild.Main's switch expects.
            string[] lines = Run("senario");
            Assert.Equal("title 홍수분석 시뮬레이터 관리자용 Ver 0.0.0.0", EngineDrive.Line(lines, "title"));
            // The five box texts match, in order, the five Box steps that Senario queues: save,
            // confirm result delete, result deleted, confirm scenario delete, scenario deleted.
            Assert.Equal(new[] { "box 저장 완료!", "box 정말 삭제 하시겠습니까?", "box 삭제 되었습니다.", "box 정말 삭제 하시겠습니까?", "box 삭제 완료!" }, Lines(lines, "box "));
            // The random suffix of the description is replaced in the child before printing, so
            // the fixed text "관리자 시험" can be compared here.
            Assert.Equal("listed 1 시범강|나래댐|240|5.00|관리자 시험|False", EngineDrive.Line(lines, "listed"));
            Assert.Equal("timeunit 60", EngineDrive.Line(lines, "timeunit"));
            Assert.Equal("result 시범강|나래댐|관리자 시험|김수문|2024-07-10 06:00", EngineDrive.Line(lines, "result"));
            Assert.Equal("deleted listed=0 server=0", EngineDrive.Line(lines, "deleted"));
            Assert.Equal("senario removed server=0", EngineDrive.Line(lines, "senario removed"));
        }

        /// <summary>
        /// 로그인 창을 닫으면(취소) 관리자 창은 만들어지지 않고 프로그램이 끝난다.
        /// </summary>
        [Fact]
        public void CancellingTheLoginEndsTheProgram()
        {
            // With "cancel", the login step clears the queue and closes the login window, so no
            // title step ever runs.
            string[] lines = Run("cancel");
            Assert.DoesNotContain(lines, l => l.StartsWith("title", StringComparison.Ordinal));
        }

        /// <summary>
        /// 메시지 관리: 두 메시지(종류, 시각, 제목, 내용 창에서 쓴 내용)를 message.txt 로 저장하고 새 창에서 불러오면 같다.
        /// 내용의 구분자(;)와 % 도 그대로 돌아온다.
        /// </summary>
        [Fact]
        public void MessagesSavedAreLoadedBackEqual()
        {
            string[] lines = Run("message");
            // Line takes the output line that starts with "messages saved ".
            string saved = EngineDrive.Line(lines, "messages saved ");
            Assert.Equal("messages saved 2;2024-07-10 03:00;호우주의보 발령;Empty;0000000|1;2024-07-10 06:00;방류 통보;나래댐 300 m3/s 방류; 수문 50% 개방;0000000", saved);
            // Loading must print exactly the saved line with only the word changed. That includes
            // the ";" and "%" inside the second message's text.
            Assert.Equal(saved.Replace("saved", "loaded"), EngineDrive.Line(lines, "messages loaded "));
        }

        /// <summary>
        /// 메시지 관리의 첨부파일 목록: 파일을 열어 둔 뒤 목록의 행을 눌러 그 이름이 경로 칸에 오면, 저장해도 열어 둔 파일이 그 이름으로
        /// 올라가지 않는다.
        /// </summary>
        [Fact]
        public void AListedAttachmentClickedAfterOpeningAFileIsNotUploadedAgain()
        {
            string[] lines = Run("attach");
            Assert.Equal("clicked NR_plan.txt", EngineDrive.Line(lines, "clicked "));
            string[] listed = Lines(lines, "listed NR_plan.txt ");
            // Exactly two "listed" lines are printed: one before saving and one after a fresh
            // search.
            Assert.Equal(2, listed.Length);
            // Equal counts mean the save did not add another "NR_plan.txt" row.
            Assert.Equal(listed[0], listed[1]);
        }

        /// <summary>
        /// 통합매개변수 관리: 07-10 00시와 12시의 두 세트를 GRMF.PAR 로 저장하고 새 창에서 불러오면 같은 두 세트이며,
        /// 매개변수검증은 06시에 00시 세트를, 13시에 12시 세트를 고른다.
        /// </summary>
        [Fact]
        public void TwoDatedParameterSetsAreSavedLoadedBackAndPickedForADate()
        {
            string[] lines = Run("parameter");
            // file= shows the first line of GRMF.PAR and the first space-separated field of its
            // second line.
            Assert.Equal("sets saved 2024-07-10 00:00|2024-07-10 12:00 file=2,202407100000", EngineDrive.Line(lines, "sets saved"));
            Assert.Equal("sets loaded 2024-07-10 00:00|2024-07-10 12:00", EngineDrive.Line(lines, "sets loaded"));
            // The expected box texts are built by concatenating DateTime values, so they are
            // formatted with the current culture. This matches what the form shows when it runs
            // under the same culture.
            Assert.Equal(new[] { "box " + new DateTime(2024, 7, 10, 0, 0, 0), "box " + new DateTime(2024, 7, 10, 12, 0, 0) }, Lines(lines, "box "));
        }
    }

    /// <summary>
    /// 관리자 프로그램을 Program.Main 처럼 시작하는 자식 프로그램: ControlForm 을 만들고(명령줄 인자가 없으므로 COSFIMSimulator 의 로그인 창이 뜬다)
    /// 닫히지 않았으면 Application.Run 한다. 먼저 만든 타이머가 로그인 창에 master 를 넣고, 명령(senario, message, parameter)의 일을
    /// 시나리오 메뉴의 창에서 사용자처럼 차례로 하며 본 것을 한 줄씩 출력한다.
    /// </summary>
    public static class AdminProgramChild
    {
        /// <summary>
        /// Each entry is a poll run by the timer in Main. It returns false to be retried on the
        /// next tick and true to be removed. The helper methods only enqueue, so the order of their
        /// calls is the order the UI work happens in.
        /// </summary>
        private static readonly Queue<Func<bool>> steps = new Queue<Func<bool>>();
        /// <summary>
        /// Assigned only after every step is queued and the timer has started. Steps that use it
        /// first check that it is non-null and visible.
        /// </summary>
        private static COSFIMSimulatorAdmin.ControlForm main;

        private static FarPoint.Win.Spread.SheetView Sheet(Form form)
        {
            // Reads the private "sheet" field and returns its active sheet.
            return ((FarPoint.Win.Spread.FpSpread)Field(form, "sheet")).ActiveSheet;
        }

        private static void Click(Form form, string button)
        {
            ((Button)Field(form, button)).PerformClick();
        }

        /// <summary>
        /// 시트 셀의 단추를 누른 것처럼 표의 CellContentClick 을 일으킨다.
        /// </summary>
        private static void ClickCell(Form form, int row, int column)
        {
            // The predicate accepts any grid, so the first DataGridView in the control tree is
            // used. The event args take the column first and then the row.
            DataGridView grid = MainWindowChild.Find<DataGridView>(form, g => true);
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        /// <summary>
        /// name 창이 보이면 틱이 끝난 뒤 그 창에서 action 을 한다(모달 창이 떠도 틱은 돈다).
        /// </summary>
        private static void On(string name, Action<Form> action)
        {
            steps.Enqueue(() =>
            {
                // The step keeps polling until a window with that name exists and is visible. Only
                // then is the action scheduled and the step removed.
                Form form = MainWindowChild.Open(name);
                if (form == null || !form.Visible) return false;
                MainWindowChild.Later(form, () => action(form));
                return true;
            });
        }

        private static void Menu(string item)
        {
            steps.Enqueue(() =>
            {
                if (main == null || !main.Visible) return false;
                // First throws if the "시나리오(&S)" menu or the item is missing. The timer catches
                // that and prints "step failed".
                ToolStripMenuItem menu = ((MenuStrip)Field(main, "menuStrip")).Items.OfType<ToolStripMenuItem>().First(m => m.Text == "시나리오(&S)");
                MainWindowChild.Later(main, menu.DropDownItems.Cast<ToolStripItem>().First(m => m.Text == item).PerformClick);
                return true;
            });
        }

        /// <summary>
        /// 메시지 상자의 문구를 출력하고 answer 로 닫는다.
        /// </summary>
        private static void Box(DialogResult answer)
        {
            steps.Enqueue(() =>
            {
                // Only a visible window of type MessageBoxForm counts, so the step waits until the
                // box is actually shown.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box == null) return false;
                Print("box {0}", Field(box, "msgbox_text"));
                // Setting DialogResult on the box closes it, and the value becomes the answer its
                // caller receives.
                MainWindowChild.Later(box, () => box.DialogResult = answer);
                return true;
            });
        }

        /// <summary>
        /// Mono 의 폴더 고르기 창에서는 폴더를 골라 OK, 파일 열기 창에서는 파일 이름 칸에 넣고 Open 을 누른다.
        /// </summary>
        private static void Dialog(string path)
        {
            steps.Enqueue(() =>
            {
                // LastOrDefault takes the most recently opened visible dialog when more than one
                // is open.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm" && f.Visible);
                if (dialog == null) return false;
                // The dialog's "owner" field tells a folder chooser apart from a file chooser.
                FolderBrowserDialog folder = Field(dialog, "owner") as FolderBrowserDialog;
                if (folder != null) folder.SelectedPath = path;
                else dialog.Controls.OfType<ComboBox>().ElementAt(1).Text = path;
                // The button clicked depends on the dialog type: "OK" for a folder chooser and
                // "Open" for a file chooser.
                MainWindowChild.Later(dialog, MainWindowChild.Find<Button>(dialog, b => b.Text == (folder != null ? "OK" : "Open")).PerformClick);
                return true;
            });
        }

        public static int Main(string[] commands)
        {
            // Captured before anything runs. Save dialogs are pointed here, and message.txt and
            // GRMF.PAR are read back from here.
            string folder = Environment.CurrentDirectory;
            // Passes the directory two levels above the test assembly's folder.
            MainWindowChild.ResolveFromBin(Path.GetDirectoryName(Path.GetDirectoryName(typeof(AdminProgramChild).Assembly.Location)));
            On("LoginForm", login =>
            {
                if (commands[0] == "cancel")
                {
                    // Clearing the queue removes the title step and the final exit step, so
                    // nothing else runs. Steps left stays 0.
                    steps.Clear();
                    login.Close();
                    return;
                }
                ((TextBox)Field(login, "textBox_ID")).Text = "master";
                ((TextBox)Field(login, "textBox_PWD")).Text = "master";
                // Enters "master" for both the ID and the password, then accepts the login.
                Click(login, "button_Accept");
            });
            // Waits until the admin main window is shown, which happens only after a successful
            // login.
            steps.Enqueue(() =>
            {
                if (main == null || !main.Visible) return false;
                Print("title {0}", main.Text);
                return true;
            });
            switch (commands[0])
            {
                case "senario":
                    Senario();
                    break;
                case "message":
                    Menu("메시지 관리");
                    On("MessageForm", form =>
                    {
                        ((NumericUpDown)Field(form, "numericUpDown")).Value = 2;
                        FarPoint.Win.Spread.SheetView sheet = Sheet(form);
                        // Each row holds kind, time and title, in the order of the sheet's first
                        // three columns.
                        object[][] cells = { new object[] { "2", new DateTime(2024, 7, 10, 3, 0, 0), "호우주의보 발령" }, new object[] { "1", new DateTime(2024, 7, 10, 6, 0, 0), "방류 통보" } };
                        for (int row = 0; row < 2; row++)
                            for (int column = 0; column < 3; column++)
                                sheet.Cells[row, column].Value = cells[row][column];
                    });
                    // Row 1, column 3 is the content button of the second message, which opens
                    // DescForm for it. The first message's content is left unset.
                    On("MessageForm", form => ClickCell(form, 1, 3));
                    On("DescForm", form =>
                    {
                        ((RichTextBox)Field(form, "richTextBox1")).Text = "나래댐 300 m3/s 방류; 수문 50% 개방";
                        Click(form, "button1");
                    });
                    On("MessageForm", form =>
                    {
                        Print("messages saved {0}", Messages(form));
                        Click(form, "button_Save");
                    });
                    // Saving asks for a folder, so the folder chooser gets the current directory.
                    Dialog(folder);
                    // The form is closed and reopened from the menu so that loading happens in a
                    // fresh window, not in the one that still holds the typed rows.
                    On("MessageForm", form => form.Close());
                    Menu("메시지 관리");
                    On("MessageForm", form => Click(form, "button_Load"));
                    Dialog(Path.Combine(folder, "message.txt"));
                    On("MessageForm", form => Print("messages loaded {0}", Messages(form)));
                    break;
                case "attach":
                    {
                        // 첨부파일 목록: 파일을 열어 둔 뒤 목록의 0000011 행을 누르고 저장한다.
                        Action<FarPoint.Win.Spread.SheetView> printListed = list =>
                            Print("listed NR_plan.txt {0}", Enumerable.Range(0, list.RowCount).Count(r => list.Cells[r, 0].Text == "NR_plan.txt"));
                        // Writes a real file in the current directory so the file dialog has
                        // something to open.
                        string file = Path.Combine(folder, "open.txt");
                        File.WriteAllText(file, "열어 둔 파일");
                        Menu("메시지 관리");
                        On("MessageForm", form => Click(form, "button_List"));
                        On("MessageFileForm", form =>
                        {
                            ((DateTimePicker)Field(form, "dateTimePicker")).Value = new DateTime(2023, 1, 1);
                            Click(form, "button_Search");
                            Click(form, "button_FileOpen");
                        });
                        Dialog(file);
                        On("MessageFileForm", form =>
                        {
                            FarPoint.Win.Spread.SheetView list = AdminJobsChild.Sheet(form, "sheet_List");
                            printListed(list);
                            // First throws if no row has "0000011" in column 3, which fails the
                            // step.
                            AdminJobsChild.ClickCell(form, "sheet_List", Enumerable.Range(0, list.RowCount).First(r => list.Cells[r, 3].Text == "0000011"), 0, false);
                            Print("clicked {0}", ((TextBox)Field(form, "textBox_FilePath")).Text);
                            Click(form, "button_Save");
                        });
                        // MaxValue means no deadline has been set yet.
                        DateTime saved = DateTime.MaxValue;
                        // Waits about three seconds after saving. The first poll sets the deadline
                        // to now plus 3 s and returns false, and later polls return true once the
                        // clock passes it.
                        steps.Enqueue(() => DateTime.Now > (saved == DateTime.MaxValue ? saved = DateTime.Now.AddSeconds(3) : saved));
                        On("MessageFileForm", form =>
                        {
                            ((TextBox)Field(form, "textBox_ETC")).Text = string.Empty;
                            Click(form, "button_Search");
                            FarPoint.Win.Spread.SheetView list = AdminJobsChild.Sheet(form, "sheet_List");
                            printListed(list);
                            form.Close();
                        });
                    }
                    break;
                case "parameter":
                    Menu("통합매개변수 관리");
                    On("ParameterMgrForm", form =>
                    {
                        ((NumericUpDown)Field(form, "numericUpDown")).Value = 2;
                        Sheet(form).Cells[0, 0].Value = new DateTime(2024, 7, 10, 0, 0, 0);
                        Sheet(form).Cells[1, 0].Value = new DateTime(2024, 7, 10, 12, 0, 0);
                        Click(form, "button_Save");
                    });
                    Dialog(folder);
                    On("ParameterMgrForm", form =>
                    {
                        // Reads the file that the folder-chooser save just wrote into the current
                        // directory.
                        string[] file = File.ReadAllLines(Path.Combine(folder, "GRMF.PAR"));
                        Print("sets saved {0} file={1},{2}", Sets(form), file[0], file[1].Split(' ')[0]);
                        form.Close();
                    });
                    Menu("통합매개변수 관리");
                    On("ParameterMgrForm", form => Click(form, "button_Load"));
                    Dialog(Path.Combine(folder, "GRMF.PAR"));
                    // The foreach variable is captured fresh on each pass, so each queued lambda
                    // sees its own hour (6 or 13).
                    foreach (int hour in new[] { 6, 13 })
                    {
                        On("ParameterMgrForm", form =>
                        {
                            // Only the first pass prints the loaded sets. Both passes then set the
                            // time and ask for the parameter set.
                            if (hour == 6) Print("sets loaded {0}", Sets(form));
                            ((DateTimePicker)Field(form, "dateTimePicker")).Value = new DateTime(2024, 7, 10, hour, 0, 0);
                            Click(form, "button_GetParameter");
                        });
                        // Each request shows a box with the set chosen for that time. The box is
                        // printed and closed with OK before the next pass.
                        Box(DialogResult.OK);
                    }
                    break;
            }
            // Queued last, so the message loop ends only after every step above has run.
            On("ControlForm", form => Application.Exit());

            // A one-shot thread-pool timer that fires after 180000 ms (3 minutes). It prints how
            // many steps are left and exits with code 3, without reaching the "ended" line.
            System.Threading.Timer watchdog = new System.Threading.Timer(delegate
            {
                Print("timeout at step {0}", steps.Count);
                Environment.Exit(3);
            }, null, 180000, System.Threading.Timeout.Infinite);
            // The WinForms timer ticks on the UI thread every 100 ms. It also keeps ticking inside
            // modal loops, such as the login window shown during ControlForm's construction.
            Timer timer = new Timer { Interval = 100 };
            bool busy = false;
            timer.Tick += delegate
            {
                // busy stops a tick from starting a step while another tick's step is still
                // running.
                if (busy || steps.Count == 0) return;
                busy = true;
                try
                {
                    // Only the head of the queue is tried. A later step cannot run before an
                    // earlier one has succeeded.
                    if (steps.Peek()()) steps.Dequeue();
                }
                catch (Exception ex)
                {
                    Print("step failed {0}", ex.ToString().Replace("\n", " "));
                    // After a failure the queue is emptied, so the exit step is gone. Only the
                    // watchdog then ends the process, which makes the parent's "ended" check fail.
                    steps.Clear();
                }
                finally { busy = false; }
            };
            // The timer starts before ControlForm is constructed, so the login step can act while
            // the constructor is still running.
            timer.Start();

            // Program.Main 과 같은 두 줄
            main = new COSFIMSimulatorAdmin.ControlForm();
            // A form disposed during construction cannot be run, so the message loop starts only
            // if the form survived.
            if (!main.IsDisposed)
                Application.Run(main);
            // Prints 0 when every step was consumed, or when a cancel cleared the queue.
            Print("ended steps left={0}", steps.Count);
            watchdog.Dispose();
            return 0;
        }

        /// <summary>
        /// 시나리오 관리와 결과 항목의 일. 결과는 시뮬레이터의 의사결정 올리기(SenarioResultFileUpLoad)로 만든다.
        /// </summary>
        private static void Senario()
        {
            // Eight hex characters of a new GUID make the description unique per run, so searching
            // by it finds only this run's scenario.
            string history = "관리자 시험 " + Guid.NewGuid().ToString("N").Substring(0, 8), result = null;
            Menu("시나리오 관리");
            On("SenarioForm", form =>
            {
                Click(form, "button_New");
                FarPoint.Win.Spread.SheetView sheet = Sheet(form);
                // After New, the added row is the last one. Column 3 gets the code that the result
                // upload later reuses, and column 9 gets the unique description.
                sheet.Cells[sheet.RowCount - 1, 3].Value = "2002001";
                sheet.Cells[sheet.RowCount - 1, 9].Value = history;
                Click(form, "button_Save");
            });
            Box(DialogResult.OK);
            On("SenarioForm", form =>
            {
                ((ComboBox)Field(form, "comboBox_Type")).SelectedIndex = 3;
                ((TextBox)Field(form, "textBox_Search")).Text = history;
                Click(form, "button_Search");
                FarPoint.Win.Spread.SheetView sheet = Sheet(form);
                // Prints the row count and the chosen columns of the first row, with the random
                // description replaced by its fixed prefix.
                Print("listed {0} {1}", sheet.RowCount, Row(sheet, 0, 2, 3, 6, 7, 9, 11).Replace(history, "관리자 시험"));
                Print("timeunit {0}", sheet.Cells[0, 8].Text);
                // Written to the current directory and uploaded by relative name.
                File.WriteAllText("result.bin", "결과");
                // The upload goes through the program's own connector, using the first row's
                // column 14 and the same code. The value it returns is kept to find the result row
                // later.
                result = main.Connector.SenarioResultFileUpLoad("result.bin", sheet.Cells[0, 14].Text, "2002001", new DRARODOR.Data.SimpleDateTime(new DateTime(2024, 7, 10, 6, 0, 0)));
            });
            Menu("결과 항목");
            On("ListForm", form =>
            {
                FarPoint.Win.Spread.SheetView sheet = Sheet(form);
                // The result row is the one whose column 9 equals the returned value. First throws
                // if the list does not show it.
                int row = Enumerable.Range(0, sheet.RowCount).First(r => sheet.Cells[r, 9].Text == result);
                Print("result {0}", Row(sheet, row, 1, 2, 3, 4, 6).Replace(history, "관리자 시험"));
                // Column 8 of that row is its delete button. The two boxes that follow are
                // answered Yes, then OK.
                ClickCell(form, row, 8);
            });
            Box(DialogResult.Yes);
            Box(DialogResult.OK);
            On("ListForm", form =>
            {
                Click(form, "button_Search");
                FarPoint.Win.Spread.SheetView sheet = Sheet(form);
                // Counts matching rows both in the refreshed list and on the server. The test
                // expects 0 for both.
                Print("deleted listed={0} server={1}", Enumerable.Range(0, sheet.RowCount).Count(r => sheet.Cells[r, 9].Text == result),
                    main.Connector.SingleSelectQuery("select SEQNO from DUBIMTRBINFL where SEQNO = '" + result + "'", "결과").Rows.Count);
            });
            On("SenarioForm", form =>
            {
                // Ticks the check cell of row 0, the row the earlier description search left in
                // this form, before deleting.
                Sheet(form).Cells[0, 0].Value = true;
                Click(form, "button_Delete");
            });
            Box(DialogResult.Yes);
            Box(DialogResult.OK);
            On("SenarioForm", form => Print("senario removed server={0}",
                main.Connector.SingleSelectQuery("select SEQNO from DUBIMTBINFL where HISTORY = '" + history + "'", "시나리오").Rows.Count));
        }

        private static string Row(FarPoint.Win.Spread.SheetView sheet, int row, params int[] columns)
        {
            // Joins the text of the given columns of one row with "|", in the order the columns
            // are given.
            return string.Join("|", columns.Select(c => sheet.Cells[row, c].Text));
        }

        /// <summary>
        /// 메시지 표의 행들: 종류;시각;제목;내용;댐코드 (내용과 댐코드는 단추 칸의 Note)
        /// </summary>
        private static string Messages(Form form)
        {
            FarPoint.Win.Spread.SheetView sheet = Sheet(form);
            // Each row becomes kind;time;title;content note;code note, and rows are joined with
            // "|". The cast throws if a time cell does not hold a DateTime.
            return string.Join("|", Enumerable.Range(0, sheet.RowCount).Select(r => string.Join(";", sheet.Cells[r, 0].Value,
                ((DateTime)sheet.Cells[r, 1].Value).ToString("yyyy-MM-dd HH:mm"), sheet.Cells[r, 2].Value, sheet.Cells[r, 3].Note, sheet.Cells[r, 4].Note)));
        }

        private static string Sets(Form form)
        {
            FarPoint.Win.Spread.SheetView sheet = Sheet(form);
            // Lists each row's column-0 time in "yyyy-MM-dd HH:mm" form, joined with "|".
            return string.Join("|", Enumerable.Range(0, sheet.RowCount).Select(r => ((DateTime)sheet.Cells[r, 0].Value).ToString("yyyy-MM-dd HH:mm")));
        }
    }
}
