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
