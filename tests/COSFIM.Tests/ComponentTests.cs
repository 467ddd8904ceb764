/*
 * Runs the Sheet, Chart and SlideForm controls inside real shown forms and checks the result
 * through the controls they host or the data they are bound to. Show pumps the message loop after
 * each visible change so that handles and layout exist before any assertion. The sheet test edits
 * cells through the hosted DataGridView and then reads the saved .xls back with NPOI. The chart
 * test drags a point by feeding synthetic mouse messages through ClickChart. The slide test polls
 * with short sleeps until the animation ends.
 */
using System;
using System.Collections.Generic;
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
    /// DRARODORComponent 의 Sheet 와 Chart (Spread, TeeChart 대체품 위), DRARODORForms 의 SlideForm 을 Xvfb 위에서 확인한다.
    /// </summary>
    [Collection("WinForms")]
    public class ComponentTests
    {
        /// <summary>
        /// 마우스 메시지(누름 0x0201, 움직임 0x0200, 놓음 0x0202)를 창 메시지로 보내는 차트
        /// </summary>
        private class ClickChart : DRARODOR.Component.Chart
        {
            /// <summary>
            /// lParam packs y into the high 16 bits and x into the low 16, so x=120, y=40 gives
            /// (40&lt;&lt;16)|120 = 2621560; wParam is 1 (left button held) for press and move and
            /// 0 for the release message. Calling WndProc directly needs no real input queue.
            /// </summary>
            public void Mouse(int message, int x, int y)
            {
                Message m = Message.Create(Handle, message, (IntPtr)(message == 0x0202 ? 0 : 1), (IntPtr)((y << 16) | (x & 0xFFFF)));
                WndProc(ref m);
            }
        }

        /// <summary>
        /// Five DoEvents passes let the form handle the messages that Show and any later change
        /// queued before the test inspects child controls.
        /// </summary>
        private static void Show(Form form)
        {
            form.Show();
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
        }

        [Fact]
        public void SheetShowsCellsAndBoundTableTakesEditsAndSavesExcel()
        {
            // The first view holds plain cell values and the second is bound to a DataTable, so
            // one grid is checked against both kinds of source.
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
                // The test relies on the Sheet hosting its DataGridView as its first child
                // control.
                DataGridView grid = (DataGridView)sheet.Controls[0];
                Assert.Equal("횡성댐", grid[0, 1].FormattedValue);

                SheetViewEventArgs changed = null;
                values.CellChanged += (s, e) => changed = e;
                // Column 1 of row 1 holds 175.25; committing "176" should raise CellChanged with
                // row 1, column 1 and update the view's cell text.
                grid.CurrentCell = grid[1, 1];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "176";
                grid.EndEdit();
                Assert.Equal(1, changed.Row);
                Assert.Equal(1, changed.Column);
                Assert.Equal("176", values.Cells[1, 1].Text);

                // Switching the active sheet reuses the same grid, which now shows the bound
                // table, so the message loop is pumped again.
                sheet.ActiveSheetIndex = 1;
                Show(form);
                Assert.Equal("양평", grid[0, 1].FormattedValue);
                // Column 1 of row 0 holds 3.5; because the table column is typed double, the edit
                // "4" must arrive as 4.0.
                grid.CurrentCell = grid[1, 0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "4";
                grid.EndEdit();
                Assert.Equal(4.0, table.Rows[0][1]);

                string file = Path.Combine(TestPaths.NewTempFolder(), "검색.xls");
                // Sheets in the workbook are expected under their SheetName values, and the bound
                // sheet's first data row sits at index 0 with no header row above it.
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

        /// <summary>
        /// 값 바꾸기를 허용한 차트(수리모형의 단면 편집기처럼)에서 오른쪽 축 계열의 점을 끌어 놓으면, 점과 DataSource 표의 행이
        /// 놓은 곳의 값이 되고 놓을 때 SeriesValueChanged 가 한 번 일어난다.
        /// </summary>
        [Fact]
        public void ChartDragsASeriesPointOntoItsTableAndRaisesSeriesValueChanged()
        {
            // IsSeriesValueChange enables point dragging; the second series is on the right axis
            // and takes its points from the table, whose Y is 1000 × X.
            ClickChart chart = new ClickChart { Dock = DockStyle.Fill, IsSeriesValueChange = true };
            Line level = new Line { Title = "수위" };
            FastLine flow = new FastLine { Title = "유량", VertAxis = VerticalAxis.Right };
            DataTable table = new DataTable();
            table.Columns.Add("X", typeof(double));
            table.Columns.Add("Y", typeof(double));
            for (int i = 0; i < 10; i++)
            {
                level.Add(i, 100 + i);
                table.Rows.Add(i, 1000 * i);
            }
            flow.XValues.DataMember = "X";
            flow.YValues.DataMember = "Y";
            flow.DataSource = table;
            chart.Series.Add(level);
            chart.Series.Add(flow);

            using (Form form = new Form { ClientSize = new Size(600, 400) })
            {
                form.Controls.Add(chart);
                Show(form);
                List<ChartSeriesValueEventArgs> changes = new List<ChartSeriesValueEventArgs>();
                chart.SeriesValueChanged += (sender, e) => changes.Add(e);
                // The press lands on point 6 (value 6000), then moves and releases at the pixel
                // for 7500; the 7400–7600 range absorbs pixel rounding.
                int x = flow.CalcXPosValue(6);
                chart.Mouse(0x0201, x, flow.CalcYPosValue(6000));
                chart.Mouse(0x0200, x, flow.CalcYPosValue(7500));
                chart.Mouse(0x0202, x, flow.CalcYPosValue(7500));

                Assert.InRange(flow[6].Y, 7400, 7600);
                Assert.Equal(flow[6].Y, (double)table.Rows[6][1]);
                // Row 5 must keep its value, so only the dragged row is written back.
                Assert.Equal(5000, (double)table.Rows[5][1]);
                ChartSeriesValueEventArgs change = Assert.Single(changes);
                // SeriesIndex 1 because the dragged series was the second one added.
                Assert.Equal(1, change.SeriesIndex);
                Assert.Same(flow, change.Series);
            }
        }

        [Fact]
        public void SlideFormSlidesOutFromItsOwnerAndBack()
        {
            // With these bounds owner.Right is 500.
            using (Form owner = new Form { Location = new Point(100, 100), Size = new Size(400, 300), StartPosition = FormStartPosition.Manual })
            {
                Show(owner);
                SlideForm slide = new SlideForm(owner, 0.5f) { Size = new Size(120, 200), SlideDirection = SlideForm.SLIDE_DIRECTION.RIGHT };
                slide.Slide();
                // Waits up to 40 × 20 ms until the slide form's left edge reaches the owner's
                // right edge.
                for (int i = 0; i < 40 && slide.Left < owner.Right; i++)
                {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                }
                Assert.True(slide.Visible && slide.IsExpanded);
                Assert.Equal(owner.Right, slide.Left);

                // Moving the owner by 50 makes its Right 550, and one DoEvents pass must be enough
                // for the slide form to follow.
                owner.Left += 50;
                Application.DoEvents();
                Assert.Equal(owner.Right, slide.Left);

                slide.DeSlide();
                // Polls the same way until the form has hidden itself.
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
