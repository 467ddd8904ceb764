/*
 * Keeps three parallel arrays of a model section, HS, BS and BSS, in step with a four-column sheet
 * and a two-series chart. Binding copies the arrays into the sheet and chart, a cell edit reparses
 * every row back into the arrays, and dragging a chart point writes its coordinates into the
 * arrays and sheet. Both handlers rely on the series order the constructor sets up: series 0 plots
 * BS + BSS against HS, and series 1 plots BS against HS.
 */
namespace FLDWAV.Controls
{
    using System.Drawing;

    using DRARODOR.Component;

    using FarPoint.Win.Spread;

    using FLDWAV.Data;

    using Steema.TeeChart.Styles;

    using Styles = Steema.TeeChart.Styles;

    internal class ModelSectionEditor : SectionEditor<IModelSection>
    {
        public ModelSectionEditor()
        {
            // Column 0 holds HS and gets no label, and column 3 holds the derived sum, which is
            // rewritten on every change.
            Sheet.ActiveSheet.ColumnCount = 4;
            Sheet.ActiveSheet.DataAutoSizeColumns = true;

            foreach (Column column in Sheet.ActiveSheet.Columns)
            {
                column.Width = 80;
                column.CellType = Sheet.ActiveSheet.Columns[0].CellType;
            }

            Sheet.ActiveSheet.Columns[1].Label = "BS";
            Sheet.ActiveSheet.Columns[2].Label = "BSS";
            Sheet.ActiveSheet.Columns[3].Label = "BS + BSS";

            // Clearing first puts the two series added below at indexes 0 and 1, which the other
            // methods use directly.
            Chart.Series.Clear();

            FastLine seriesBS1 = new FastLine();
            seriesBS1.Color = Color.Blue;
            seriesBS1.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            Chart.Series.Add(seriesBS1);

            Line pointBS1 = new Line();
            pointBS1.Brush.Color = Color.Red;
            Chart.Series.Add(pointBS1);

            Chart.Legend.Visible = false;
        }

        protected override void OnDataBinding()
        {
            Chart.Series[0].Clear();
            Chart.Series[1].Clear();

            // The sheet's row count drives the loop, so each array needs at least that many
            // entries.
            for (int i = 0; i < Sheet.ActiveSheet.RowCount; i++)
            {
                Sheet.ActiveSheet.Cells[i, 0].Text = Section.HS[i].ToString();
                Sheet.ActiveSheet.Cells[i, 1].Text = Section.BS[i].ToString();
                Sheet.ActiveSheet.Cells[i, 2].Text = Section.BSS[i].ToString();
                Sheet.ActiveSheet.Cells[i, 3].Text = (Section.BS[i] + Section.BSS[i]).ToString();
                // X comes first: with BS 2.5, BSS 1.0 and HS 10, series 0 gets (3.5, 10) and
                // series 1 gets (2.5, 10).
                Chart.Series[0].Add(Section.BS[i] + Section.BSS[i], Section.HS[i]);
                Chart.Series[1].Add(Section.BS[i], Section.HS[i]);
            }
        }

        protected override void OnSheetCellChanged(SheetViewEventArgs e)
        {
            Chart.Series[0].Clear();
            Chart.Series[1].Clear();

           // Every row is reparsed, not just the changed cell, and double.Parse throws on empty or
           // non-numeric text after earlier rows have already been written.
           for (int i = 0; i < Sheet.ActiveSheet.RowCount; i++)
            {
                Section.HS[i] = double.Parse(Sheet.ActiveSheet.Cells[i, 0].Text);
                Section.BS[i] = double.Parse(Sheet.ActiveSheet.Cells[i, 1].Text);
                Section.BSS[i] = double.Parse(Sheet.ActiveSheet.Cells[i, 2].Text);
                Sheet.ActiveSheet.Cells[i, 3].Text = (Section.BS[i] + Section.BSS[i]).ToString();
                Chart.Series[0].Add(Section.BS[i] + Section.BSS[i], Section.HS[i]);
                Chart.Series[1].Add(Section.BS[i], Section.HS[i]);
            }
        }

        protected override void OnSeriesValueChanged(ChartSeriesValueEventArgs e)
        {
            switch (e.SeriesIndex)
            {
                case 0:
                    for (int i = 0; i < Chart.Series[e.SeriesIndex].Count; i++)
                    {
                        // Series 0's X is the sum, so dragging a point to X 4 with BS 2.5 sets BSS
                        // to 1.5. Y is not read, so HS keeps its value.
                        Section.BSS[i] = Chart.Series[e.SeriesIndex].XValues[i] - Section.BS[i];
                        Sheet.ActiveSheet.Cells[i, 2].Text = Section.BSS[i].ToString();
                        Sheet.ActiveSheet.Cells[i, 3].Text = (Section.BS[i] + Section.BSS[i]).ToString();
                    }
                    
                    break;
                case 1:
                    for (int i = 0; i < Chart.Series[e.SeriesIndex].Count; i++)
                    {
                        // BSS keeps its value, so column 3 is recomputed from the new BS.
                        Section.BS[i] = Chart.Series[e.SeriesIndex].XValues[i];
                        Section.HS[i] = Chart.Series[e.SeriesIndex].YValues[i];
                        Sheet.ActiveSheet.Cells[i, 0].Text = Section.HS[i].ToString();
                        Sheet.ActiveSheet.Cells[i, 1].Text = Section.BS[i].ToString();
                        Sheet.ActiveSheet.Cells[i, 3].Text = (Section.BS[i] + Section.BSS[i]).ToString();
                    }

                    break;
                default:
                    break;
            }
        }
    }
}
