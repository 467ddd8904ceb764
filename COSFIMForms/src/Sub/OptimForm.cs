/*
 * Lets the user edit the optimization settings held in the SecData of a River passed in through
 * the indexer. Setting the indexer stores that object in the data field and calls DataBinding,
 * which fills four spreads: the basic settings grid, the per-row index water levels, the per-row
 * initial gate flux, and a single row of point numbers. DataBinding detaches the CellChanged
 * handlers while it writes and reattaches them in its finally block, so only user edits flow back.
 * The CellChanged and ButtonClicked handlers then copy cell values into data, and the
 * NumericUpDown handler resizes ChannelNumber and rebinds. Every handler returns early while data
 * is null, so the indexer must be set before edits are kept, and every exception is passed to
 * TraceWriter.
 */
using System;
using System.Windows.Forms;
using DRARODOR.IO;
using DRARODOR.Forms;
using COSFIM.Data;

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// 최적화 설정 입력폼을 표시하는 폼입니다.
    /// </summary>
    internal partial class OptimForm : BaseForm
    {
        /// <summary>
        /// Settings object shared by all handlers; null until the indexer setter runs, and replaced
        /// each time a River is assigned.
        /// </summary>
        private SceData data;

        /// <summary>
        /// Hides both headers of the basic grid, because its rows 0 and 2 already hold locked
        /// caption cells from the designer. Widens the row headers of the two per-row sheets from
        /// the designer's 40 to 60.
        /// </summary>
        public OptimForm()
        {
            try
            {
                InitializeComponent();
                sheet.ActiveSheet.ColumnHeaderVisible = false;
                sheet.ActiveSheet.RowHeaderVisible = false;
                sheet_Index.ActiveSheet.RowHeader.Columns.Get(0).Width = 60;

                sheet_Init.ActiveSheet.RowHeader.Columns.Get(0).Width = 60;
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// 입력된 소스와 하천의 정보를 기반으로 폼 컨트롤의 데이터를 설정합니다.
        /// </summary>
        private void DataBinding()
        {
            try
            {
                // Paired with ResumeLayout(true) in the finally block, so layout resumes even when
                // binding throws.
                this.SuspendLayout();

                /// Event Remove
                sheet_Sheet1.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(sheet_Sheet_CellChanged);
                // Together with the line above, the detach stops the value writes below from
                // raising CellChanged and writing the same values straight back into data.
                sheet_Index_Sheet1.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(sheet_Index_Sheet_CellChanged);
                sheet_Init_Sheet1.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(sheet_Init_Sheet_CellChanged);
                sheet_WL_Sheet1.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(sheet_WL_Sheet_CellChanged);

                /// 기본 최적화 데이터를 바인딩
                sheet.ActiveSheet.Cells[1,0].Value = data.TotalCountMax;
                // Row 1 holds the first group of values and row 3 the second, under the caption
                // rows 0 and 2. Column 5 of row 1 and columns 4 and 5 of row 3 are checkbox cells,
                // so the bool settings go there.
                sheet.ActiveSheet.Cells[1,1].Value = data.RepetitionMax;
                sheet.ActiveSheet.Cells[1,2].Value = data.DisplacementMin;
                sheet.ActiveSheet.Cells[1,3].Value = data.MixCount;
                sheet.ActiveSheet.Cells[1,4].Value = data.RandomInitValue;
                sheet.ActiveSheet.Cells[1,5].Value = data.IsMix;

                sheet.ActiveSheet.Cells[3,0].Value = data.MixLocalCount;
                sheet.ActiveSheet.Cells[3,1].Value = data.SubMixLocalCount;
                sheet.ActiveSheet.Cells[3,2].Value = data.EvolutionCount;
                sheet.ActiveSheet.Cells[3,3].Value = data.MixMin;
                sheet.ActiveSheet.Cells[3,4].Value = data.IsContainInitValue;
                sheet.ActiveSheet.Cells[3,5].Value = data.IsIndividualizationOut;

                // Re-centers all six columns of the basic grid, matching the alignment the
                // designer already set.
                foreach (FarPoint.Win.Spread.Column column in sheet.ActiveSheet.Columns)
                {
                    column.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                    column.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                }

                /// 수문방류 인덱스 수위를 바인딩
                sheet_Index.ActiveSheet.RowCount = data.WaterGateWaterLevel.Length;

                // The row count comes from WaterGateWaterLevel.Length, but each row label is read
                // from Data[i] of the River at index 0. If that list is shorter than the array,
                // indexing throws, the exception is traced, and the remaining sheets are left
                // unbound.
                for (int i = 0; i < sheet_Index.ActiveSheet.RowCount; i++)
                {
                    sheet_Index.ActiveSheet.Rows[i].Label = ((this[0] as River).Data[i] as BaseOptionData).Name;

                    // Each inner array fills its row from column 0 in order, so its entries line
                    // up with the sheet's three designer columns.
                    for (int j = 0; j < data.WaterGateWaterLevel[i].Length; j++)
                    {
                        sheet_Index.ActiveSheet.Cells[i, j].Value = data.WaterGateWaterLevel[i][j];
                    }
                }

                foreach (FarPoint.Win.Spread.Column column in sheet_Index.ActiveSheet.Columns)
                {
                    column.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                    column.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                }

                /// 초기 수문 방류량을 바인딩
                sheet_Init.ActiveSheet.RowCount = data.InitWaterGateFlux.Length;

                // Same binding as the index sheet, here with InitWaterGateFlux. The row labels
                // again come from this[0], so the same length rule applies.
                for (int i = 0; i < sheet_Init.ActiveSheet.RowCount; i++)
                {
                    sheet_Init.ActiveSheet.Rows[i].Label = ((this[0] as River).Data[i] as BaseOptionData).Name;

                    for (int j = 0; j < data.InitWaterGateFlux[i].Length; j++)
                    {
                        sheet_Init.ActiveSheet.Cells[i, j].Value = data.InitWaterGateFlux[i][j];
                    }
                }

                foreach (FarPoint.Win.Spread.Column column in sheet_Init.ActiveSheet.Columns)
                {
                    column.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                    column.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                }

                /// 주요 지점 개수를 바인딩
                NumericUpDown.Text = data.ChannelNumber.Count.ToString();

                /// 주요 지점의 수위를 바인딩
                sheet_WL.ActiveSheet.ColumnCount = data.ChannelNumber.Count;

                // Columns are labeled from 1, so three points give the labels "1", "2" and "3".
                // Each point number goes into the single row 0.
                for (int i = 0; i < sheet_WL.ActiveSheet.ColumnCount; i++)
                {
                    sheet_WL.ActiveSheet.Columns[i].Label = (i + 1).ToString();

                    sheet_WL.ActiveSheet.Columns[i].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                    sheet_WL.ActiveSheet.Columns[i].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

                    sheet_WL.ActiveSheet.Cells[0, i].Value = data.ChannelNumber[i];
                }
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
            finally
            {
                /// Event Add
                sheet_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(sheet_Sheet_CellChanged);
                // Reattaches the handlers even after an exception. Because each DataBinding call
                // removes them first, repeated calls from NumericUpDown_ValueChanged do not stack
                // subscriptions.
                sheet_Index_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(sheet_Index_Sheet_CellChanged);
                sheet_Init_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(sheet_Init_Sheet_CellChanged);
                sheet_WL_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(sheet_WL_Sheet_CellChanged);

                this.ResumeLayout(true);
            }
        }

        /// <summary>
        /// 입력된 하천 정보를 설정하고 폼 컨트롤에 바인딩합니다.
        /// </summary>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                try
                {
                    // Stores the value first, then takes SecData from it. If the value is not a
                    // River, the as cast yields null and reading SecData throws. That exception is
                    // traced, and data keeps its previous object.
                    base[index] = value;
                    data = (value as River).SecData;
                    DataBinding();
                }
                catch (Exception ex)
                {
                    TraceWriter(ex);
                }
            }
        }

        /// <summary>
        /// 최적화 기본 설정 스프레드의 데이터가 바뀔때 실행되는 이벤트 핸들러입니다.
        /// </summary>
        private void sheet_Sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            try
            {
                if (data == null)
                {
                    return;
                }

                // A row or column of -1 does not address a single cell, so it is ignored.
                if (e.Row == -1 || e.Column == -1)
                {
                    return;
                }

                // Re-reads every value cell of the edited row, whatever column changed. A null
                // cell converts to 0. Text that is not a number throws FormatException, which is
                // traced, and the fields after the failing one keep their old values. If a cell
                // holds a fraction, Convert.ToInt32 rounds halves to even, so 2.5 becomes 2. The
                // checkbox columns are not read here; sheet_ButtonClicked handles them.
                switch (e.Row)
                {
                    case 1:
                        data.TotalCountMax = Convert.ToInt32(sheet.ActiveSheet.Cells[1, 0].Value);
                        data.RepetitionMax = Convert.ToInt32(sheet.ActiveSheet.Cells[1, 1].Value);
                        data.DisplacementMin = Convert.ToDouble(sheet.ActiveSheet.Cells[1, 2].Value);
                        data.MixCount = Convert.ToInt32(sheet.ActiveSheet.Cells[1, 3].Value);
                        data.RandomInitValue = Convert.ToInt32(sheet.ActiveSheet.Cells[1, 4].Value);
                        break;
                    case 3:
                        data.MixLocalCount = Convert.ToInt32(sheet.ActiveSheet.Cells[3, 0].Value);
                        data.SubMixLocalCount = Convert.ToInt32(sheet.ActiveSheet.Cells[3, 1].Value);
                        data.EvolutionCount = Convert.ToInt32(sheet.ActiveSheet.Cells[3, 2].Value);
                        data.MixMin = Convert.ToInt32(sheet.ActiveSheet.Cells[3, 3].Value);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// 최적화 기본 설정 스프레드의 체크박스가 클릭될때 실행되는 이벤트 핸들러입니다.
        /// </summary>
        private void sheet_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            try
            {
                if (data == null)
                {
                    return;
                }

                // Chooses the checkbox cells by row only. A click in row 3 re-reads both bools,
                // columns 4 and 5.
                switch (e.Row)
                {
                    case 1:
                        data.IsMix = Convert.ToBoolean(sheet.ActiveSheet.Cells[1, 5].Value);
                        break;
                    case 3:
                        data.IsContainInitValue = Convert.ToBoolean(sheet.ActiveSheet.Cells[3, 4].Value);
                        data.IsIndividualizationOut = Convert.ToBoolean(sheet.ActiveSheet.Cells[3, 5].Value);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// 수문방류 인덱스 수위 스프레드의 데이터가 바뀔때 실행되는 이벤트 핸들러입니다.
        /// </summary>
        private void sheet_Index_Sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            try
            {
                if (data == null)
                {
                    return;
                }

                if (e.Row == -1 || e.Column == -1)
                {
                    return;
                }

                // The cell position maps directly onto the jagged array. A cell outside the
                // array's bounds throws IndexOutOfRangeException, which is traced.
                data.WaterGateWaterLevel[e.Row][e.Column] = Convert.ToDouble(sheet_Index.ActiveSheet.Cells[e.Row, e.Column].Value);
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// 수문 방류량 스프레드의 데이터가 바뀔때 실행되는 이벤트 핸들러입니다.
        /// </summary>
        private void sheet_Init_Sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            try
            {
                if (data == null)
                {
                    return;
                }

                if (e.Row == -1 || e.Column == -1)
                {
                    return;
                }

                data.InitWaterGateFlux[e.Row][e.Column] = Convert.ToInt32(sheet_Init.ActiveSheet.Cells[e.Row, e.Column].Value);
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// 주요 지점의 수위 스프레드의 데이터가 바뀔때 실행되는 이벤트 핸들러입니다.
        /// </summary>
        private void sheet_WL_Sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            try
            {
                if (data == null)
                {
                    return;
                }

                if (e.Row == -1 || e.Column == -1)
                {
                    return;
                }

                // The sheet has one row, so only the column is used to index ChannelNumber.
                data.ChannelNumber[e.Column] = Convert.ToInt32(sheet_WL.ActiveSheet.Cells[e.Row, e.Column].Value);
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// 주요 지점 갯수를 변경한 경우 주요지점의 수위를 표현하는 스프레드의 크기를 조정합니다.
        /// </summary>
        private void NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (data == null)
                {
                    return;
                }

                // Equal counts need no resize or rebind.
                if (NumericUpDown.Value == data.ChannelNumber.Count)
                {
                    return;
                }
                else if (NumericUpDown.Value == 0)
                {
                    data.ChannelNumber.Clear();
                }
                else if (NumericUpDown.Value > data.ChannelNumber.Count)
                {
                    // n is fixed when the loop starts. For example, a count of 2 and a Value of 5
                    // give n = 3, so three zeros are appended.
                    for (int i = 0, n = (int)NumericUpDown.Value - data.ChannelNumber.Count; i < n; i++)
                    {
                        data.ChannelNumber.Add(0);
                    }
                }
                else
                {
                    // i is fixed at the old last index, and j runs from Value - 1 up to i - 1.
                    // That makes Count - Value removals, always at index Value. For example, a
                    // count of 5 and a Value of 2 give i = 4 and j = 1, 2, 3: three removals,
                    // keeping the first two entries.
                    for (int i = data.ChannelNumber.Count - 1, j = (int)NumericUpDown.Value - 1; j < i; j++)
                    {
                        data.ChannelNumber.RemoveAt((int)NumericUpDown.Value);
                    }
                }

                // Rebinds so sheet_WL gets the new column count. The other three sheets are
                // rewritten from data as well.
                DataBinding();
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// 폼을 닫을때 실행되는 메서드입니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing)
            {
                if (null != components)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
