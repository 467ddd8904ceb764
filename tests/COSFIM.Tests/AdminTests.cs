using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Xunit;

namespace COSFIM.Tests
{
    /// <summary>
    /// 시뮬레이터 관리자(COSFIMSimulatorAdmin): 창들이 자원(.resx)과 함께 만들어지고, 수문자료 관리가 고친 값을 MF.DAT 에 남기며,
    /// 메시지 내용 창과 시나리오 표가 제대로 동작한다.
    /// </summary>
    [Collection("WinForms")]
    public class AdminTests
    {
        [Fact]
        public void FormsWithResourcesOpen()
        {
            using (Form form = AdminChild.Create("MessageMgr.MessageForm"))
            {
                Assert.NotNull(form.Controls);
            }
            using (Form form = AdminChild.Create("COSFIMSimulatorAdmin.SenarioForm"))
            {
                Assert.Equal("시나리오 관리", form.Text);
            }
        }

        /// <summary>
        /// 메시지 내용 창의 ※ 단추는 캐럿 위치(여기서는 끝)에 넣는다.
        /// </summary>
        [Fact]
        public void DescFormInsertsAtCaret()
        {
            using (Form form = AdminChild.Create("MessageMgr.DescForm"))
            {
                form.GetType().GetProperty("Description").SetValue(form, "호우 주의", null);
                RichTextBox box = (RichTextBox)form.GetType().GetField("richTextBox1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                box.SelectionStart = box.TextLength;
                form.GetType().GetMethod("Insert", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { "※" });
                Assert.Equal("호우 주의※", form.GetType().GetProperty("Description").GetValue(form, null));
            }
        }

        /// <summary>
        /// 시나리오 표: 한 행의 댐 칸에 셀 종류를 두어도 종료 칸은 확인란, 업로드 칸은 단추로 남는다 (Spread 대체본의 셀 바꾸기).
        /// </summary>
        [Fact]
        public void SenarioGridKeepsColumnCellTypes()
        {
            using (Form form = AdminChild.Create("COSFIMSimulatorAdmin.SenarioForm"))
            {
                FarPoint.Win.Spread.SheetView view = (FarPoint.Win.Spread.SheetView)form.GetType().GetField("sheet_Sheet1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                System.Data.DataTable table = new System.Data.DataTable();
                for (int i = 0; i < 15; i++) table.Columns.Add("c" + i);
                table.Rows.Add(table.NewRow());
                view.DataSource = table;
                view.Cells[0, 3].CellType = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                form.Show();
                Application.DoEvents();
                DataGridView grid = AdminChild.FindControl<DataGridView>(form);
                Assert.IsType<DataGridViewComboBoxCell>(grid.Rows[0].Cells[3]);
                Assert.IsType<DataGridViewCheckBoxCell>(grid.Rows[0].Cells[11]);
                Assert.IsType<DataGridViewButtonCell>(grid.Rows[0].Cells[12]);
                Assert.Equal(15, grid.Rows[0].Cells.Count);
            }
        }

        [Fact]
        public void HydroDataEditIsKept()
        {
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
            string drive = EngineDrive.NewDrive();
            string[] lines = EngineDrive.Run(typeof(AdminChild), drive, "edit-run");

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
        public static Form Create(string typeName)
        {
            Assembly admin = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(COSFIM.Data.RiverSet).Assembly.Location), "COSFIMSimulatorAdmin.exe"));
            return (Form)Activator.CreateInstance(admin.GetType(typeName, true), true);
        }

        public static int Main(string[] commands)
        {
            if (commands.Length > 0 && commands[0] == "edit-run") return EditRun();
            COSFIM.Data.RiverSet riverSet = new COSFIM.Data.RiverSet();

            for (int pass = 0; pass < 2; pass++)
            {
                using (DRARODOR.Forms.BaseForm form = (DRARODOR.Forms.BaseForm)Create("COSFIMSimulatorAdmin.DataEditForm"))
                {
                    form[0] = riverSet;
                    form.Show();
                    Button load = Find<Button>(form, "불러오기");
                    load.PerformClick();
                    System.Data.DataSet data = (System.Data.DataSet)form.GetType().GetProperty("DataSet").GetValue(form, null);
                    System.Data.DataTable table = data.Tables[1];
                    if (pass == 0)
                    {
                        table.Rows[0][1] = 123.45;
                        form.GetType().GetMethod("Commit").Invoke(form, null);
                    }
                    else
                    {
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
            COSFIM.Data.RiverSet riverSet = new COSFIM.Data.RiverSet();
            COSFIM.Data.River river = riverSet.CurrentRiver;
            river.CurrentData = river.GetData("가람댐");
            using (DRARODOR.Forms.BaseForm form = (DRARODOR.Forms.BaseForm)Create("COSFIMSimulatorAdmin.SimulDataForm"))
            {
                form.Show();
                for (int search = 0; search < 2; search++)
                {
                    form[0] = river;
                    form[1] = null;
                    TabControl tabs = FindControl<TabControl>(form);
                    tabs.SelectedIndex = 1;
                    FindControl<DataGridView>(tabs.TabPages[1]).Focus();
                    Application.DoEvents();
                }
                System.Data.DataSet data = (System.Data.DataSet)form.GetType().GetProperty("DataSet").GetValue(form, null);
                data.Tables[0].Rows[0][1] = 40.0;
                form.GetType().GetMethod("Commit").Invoke(form, null);

                COSFIM.Process.Process process = (COSFIM.Process.Process)Activator.CreateInstance(form.GetType().Assembly.GetType("COSFIMSimulatorAdmin.SimulProcess", true),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { @"C:\COSFIM\WRKSPACE\", riverSet, null }, null);
                process.Run();
            }
            string[] dat = File.ReadAllLines(@"C:\COSFIM\WRKSPACE\GRMF.DAT")[1].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Console.WriteLine("dat " + dat[4]);
            string[] output = File.ReadAllLines(@"C:\COSFIM\WRKSPACE\GRMF.OUT");
            int first = Array.FindIndex(output, line => line.StartsWith("-")) + 1;
            Console.WriteLine("out rain " + output[first].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]);
            return 0;
        }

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
}
