using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DRARODOR.Component;
using DRARODOR.Forms;
using FarPoint.Win.Spread;
using NPOI.HSSF.UserModel;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Xunit;

namespace COSFIM.Tests
{
    /// <summary>
    /// 009 의 Sheet 와 Chart (Spread, TeeChart 대체품 위), 031 의 BaseFileForm 과 SlideForm 을 Xvfb 위에서 확인한다.
    /// </summary>
    [Collection("WinForms")]
    public class ComponentTests
    {
        /// <summary>
        /// 마우스 클릭을 창 메시지로 보내는 차트
        /// </summary>
        private class ClickChart : DRARODOR.Component.Chart
        {
            public void Click(int x, int y)
            {
                Message down = Message.Create(Handle, 0x0201, (IntPtr)1, (IntPtr)((y << 16) | (x & 0xFFFF)));
                WndProc(ref down);
                Message up = Message.Create(Handle, 0x0202, IntPtr.Zero, (IntPtr)((y << 16) | (x & 0xFFFF)));
                WndProc(ref up);
            }
        }

        private static void Show(Form form)
        {
            form.Show();
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
        }

        [Fact]
        public void SheetShowsCellsAndBoundTableTakesEditsAndSavesExcel()
        {
            Sheet sheet = new Sheet { Dock = DockStyle.Fill };
            SheetView values = new SheetView { SheetName = "댐" };
            SheetView bound = new SheetView { SheetName = "수위" };
            sheet.Sheets.Add(values);
            sheet.Sheets.Add(bound);
            values.RowCount = 2;
            values.ColumnCount = 2;
            values.Cells[0, 0].Value = "충주댐";
            values.Cells[0, 1].Value = 141.5;
            values.Cells[1, 0].Value = "횡성댐";
            values.Cells[1, 1].Value = 175.25;
            DataTable table = new DataTable();
            table.Columns.Add("지점", typeof(string));
            table.Columns.Add("수위", typeof(double));
            table.Rows.Add("여주", 3.5);
            table.Rows.Add("양평", 2.75);
            bound.DataSource = table;

            using (Form form = new Form { ClientSize = new Size(400, 300) })
            {
                form.Controls.Add(sheet);
                Show(form);
                DataGridView grid = (DataGridView)sheet.Controls[0];
                Assert.Equal("횡성댐", grid[0, 1].FormattedValue);

                SheetViewEventArgs changed = null;
                values.CellChanged += (s, e) => changed = e;
                grid.CurrentCell = grid[1, 1];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "176";
                grid.EndEdit();
                Assert.Equal(1, changed.Row);
                Assert.Equal(1, changed.Column);
                Assert.Equal("176", values.Cells[1, 1].Text);

                sheet.ActiveSheetIndex = 1;
                Show(form);
                Assert.Equal("양평", grid[0, 1].FormattedValue);
                grid.CurrentCell = grid[1, 0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "4";
                grid.EndEdit();
                Assert.Equal(4.0, table.Rows[0][1]);

                string file = Path.Combine(TestPaths.NewTempFolder(), "검색.xls");
                Assert.True(sheet.SaveExcel(file, FarPoint.Excel.ExcelSaveFlags.SaveAsFiltered));
                using (FileStream stream = File.OpenRead(file))
                {
                    HSSFWorkbook book = new HSSFWorkbook(stream);
                    Assert.Equal("횡성댐", book.GetSheet("댐").GetRow(1).GetCell(0).StringCellValue);
                    Assert.Equal("176", book.GetSheet("댐").GetRow(1).GetCell(1).ToString());
                    Assert.Equal("141.5", book.GetSheet("댐").GetRow(0).GetCell(1).ToString());
                    Assert.Equal(4, book.GetSheet("수위").GetRow(0).GetCell(1).NumericCellValue);
                }
            }
        }

        [Fact]
        public void ChartDrawsSeriesOnTheirAxesAndRaisesClickSeries()
        {
            ClickChart chart = new ClickChart { Dock = DockStyle.Fill };
            Line level = new Line { Title = "수위" };
            FastLine flow = new FastLine { Title = "유량", VertAxis = VerticalAxis.Right };
            chart.Series.Add(level);
            chart.Series.Add(flow);
            for (int i = 0; i < 10; i++)
            {
                level.Add(i, 100 + i);
                flow.Add(i, 1000 * i);
            }

            using (Form form = new Form { ClientSize = new Size(600, 400) })
            {
                form.Controls.Add(chart);
                Show(form);
                Rectangle rect = chart.ChartRect;
                Assert.InRange(chart.Axes.Right.CalcPosValue(0), rect.Bottom - 1, rect.Bottom + 1);
                Assert.InRange(chart.Axes.Right.CalcPosValue(9000), rect.Top - 1, rect.Top + 1);
                Assert.InRange(chart.Axes.Left.Minimum, 90, 100);
                Assert.InRange(chart.Axes.Left.Maximum, 109, 120);
                foreach (Axis axis in new[] { chart.Axes.Left, chart.Axes.Right, chart.Axes.Bottom })
                    for (int pos = rect.Top + 1; pos < rect.Bottom; pos += 17)
                        Assert.Equal(pos, axis.CalcPosValue(axis.CalcPosPoint(pos)));

                Series clicked = null;
                int index = -1;
                chart.ClickSeries += (sender, s, valueIndex, e) => { clicked = s; index = valueIndex; };
                chart.Click(flow.CalcXPosValue(6), flow.CalcYPosValue(6000));
                Assert.Same(flow, clicked);
                Assert.Equal(6, index);
                Assert.Same(level, chart[0]);
            }
        }

        [Fact]
        public void BaseFileFormOpensWithItsToolbarImages()
        {
            using (BaseFileForm form = new BaseFileForm())
            {
                Show(form);
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void SlideFormSlidesOutFromItsOwnerAndBack()
        {
            using (Form owner = new Form { Location = new Point(100, 100), Size = new Size(400, 300), StartPosition = FormStartPosition.Manual })
            {
                Show(owner);
                SlideForm slide = new SlideForm(owner, 0.5f) { Size = new Size(120, 200), SlideDirection = SlideForm.SLIDE_DIRECTION.RIGHT };
                slide.Slide();
                for (int i = 0; i < 40 && slide.Left < owner.Right; i++)
                {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                }
                Assert.True(slide.Visible && slide.IsExpanded);
                Assert.Equal(owner.Right, slide.Left);

                owner.Left += 50;
                Application.DoEvents();
                Assert.Equal(owner.Right, slide.Left);

                slide.DeSlide();
                for (int i = 0; i < 40 && slide.Visible; i++)
                {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                }
                Assert.False(slide.Visible || slide.IsExpanded);
            }
        }
    }
}
