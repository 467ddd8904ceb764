/*
 * Shows a River's Alpha arrays in a spreadsheet grid, lets the user edit them, and writes each
 * edit straight back into the arrays. The indexer setter stores the River and sizes the grid: one
 * column of CurrentData.Alpha in single mode, or an HData column plus one column per dam
 * otherwise. It then sizes the window, calls DataBinding to load the values, and assigns
 * IsUnitPart to set which cells are locked and their colors. sheet_Change sends each edited cell
 * to the matching array and raises ButtonClicked. IsUnitPart reads data, so the indexer must be
 * set first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DRARODOR.Component;
using COSFIM.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace COSFIM.Forms.Sub
{
    internal partial class AlphaForm : DRARODOR.Forms.BaseForm, IUnitPart
    {
        /// <summary>
        /// Set by the indexer setter. While it is still null, sheet_Change ignores edits.
        /// </summary>
        private River data;
        /// <summary>
        /// Holds the last edited cell value after conversion; only sheet_Change uses it.
        /// </summary>
        private double editValue;

        public event EventHandler ButtonClicked;

        public AlphaForm()
        {
            try
            {
                InitializeComponent();
                // The row header is widened to 80 after the designer has set it to 45.
                sheet.ActiveSheet.RowHeader.Columns[0].Width = 80F;
            }
            catch (Exception e)
            {
                TraceWriter(e);
            }
        }

        private void DataBinding()
        {
            // The handler is detached so that loading values does not echo back into the arrays or
            // raise ButtonClicked. It is re-attached in finally even if loading throws, and
            // detaching first means repeated calls still leave one subscription.
            this.sheet_Sheet1.CellChanged -= new SheetViewEventHandler(this.sheet_Change);
            try
            {
                if (this.data.IsSingleMode())
                {
                    for (int i = 0; i < sheet.ActiveSheet.Rows.Count; i++)
                    {
                        sheet.ActiveSheet.Cells[i, 0].Value = this.data.CurrentData.Alpha[i];
                        sheet.ActiveSheet.Cells[i, 0].Locked = false;
                    }
                }
                else
                {
                    for (int i = 0; i < sheet.ActiveSheet.Rows.Count; i++)
                    {
                        sheet.ActiveSheet.Cells[i, 0].Value = this.data.HData.Alpha[i];
                        sheet.ActiveSheet.Cells[i, 0].Locked = false;
                    }

                    // Each dam column is filled only up to that dam's own Alpha length, so a
                    // shorter array leaves the lower cells of its column empty.
                    for (int i = 0; i < data.DamCount; i++)
                    {
                        for (int k = 0; k < data.Data[i].Alpha.Length; k++)
                        {
                            sheet.ActiveSheet.Cells[k, i + 1].Value = this.data.Data[i].Alpha[k];
                            sheet.ActiveSheet.Cells[k, i + 1].Locked = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                TraceWriter(e);
            }
            finally
            {
                this.sheet_Sheet1.CellChanged += new SheetViewEventHandler(this.sheet_Change);
            }
        }

        private void sheet_Change(object sender, SheetViewEventArgs e)
        {
            if(data == null) return;

            try
            {
                // 셀 데이터를 숫자화 한다.
                editValue = Convert.ToDouble(sheet.ActiveSheet.Cells[e.Row, e.Column].Value);

                // In single mode, the row indexes CurrentData.Alpha. Otherwise column 0 maps to
                // HData, and column c maps to dam c-1 only when the row lies inside that dam's
                // array.
                if(data.IsSingleMode())
                {
                    data.CurrentData.Alpha[e.Row] = editValue;
                }
                else if(e.Column == 0)
                {
                    data.HData.Alpha[e.Row] = editValue;
                }
                else if(data.Data[e.Column - 1].Alpha.Length > e.Row)
                {
                    data.Data[e.Column - 1].Alpha[e.Row] = editValue;
                }

                // The event is raised even when the dam branch skipped the write because the row
                // was out of range.
                if (ButtonClicked != null)
                    ButtonClicked(this, EventArgs.Empty);
            }
            catch (Exception exce)
            {
                TraceWriter(exce);
            }
        }

        #region [ Property Method ]

        /// <summary>
        /// Setter only. Every cell is locked first. Then in column 0, and in each dam column up to
        /// its Alpha length, row 0 gets Locked = value and the other rows get the opposite. For
        /// example, true leaves row 0 locked and rows 1 and below editable.
        /// </summary>
        public bool IsUnitPart
        {
            set
            {
                try
                {
                    // 전체 바로 아래는 가능하도록 처리
                    for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
                    {
                        for (int k = 0; k < sheet.ActiveSheet.ColumnCount; k++)
                        {
                            sheet.ActiveSheet.Cells[i, k].Locked = true;
                        }
                    }

                    if (data.IsSingleMode())
                    {
                        for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
                        {
                            sheet.ActiveSheet.Cells[i, 0].Locked = (i == 0) ? value : !value;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
                        {
                            sheet.ActiveSheet.Cells[i, 0].Locked = (i == 0) ? value : !value;
                        }

                        for (int i = 0; i < data.DamCount; i++)
                        {
                            for (int k = 0; k < data.Data[i].Alpha.Length; k++)
                            {
                                sheet.ActiveSheet.Cells[k, i + 1].Locked = (k == 0) ? value : !value;
                            }
                        }
                    }

                    // 색상 테마 입히기.
                    for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
                    {
                        // Locked cells are painted DimGray and editable ones get Color.Empty. This
                        // includes cells below a short dam array, which stay locked from the first
                        // pass.
                        for (int k = 0; k < sheet.ActiveSheet.ColumnCount; k++)
                        {
                            sheet.ActiveSheet.Cells[i, k].BackColor =
                                (sheet.ActiveSheet.Cells[i, k].Locked) ?
                                Color.DimGray :
                                Color.Empty;
                        }
                    }
                }
                catch (Exception exce)
                {
                    TraceWriter(exce);
                }
            }
        }

        #endregion

        #region [ Override Property Method ]
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            // Rebuilds the whole layout for the new River inside SuspendLayout, and ResumeLayout
            // in finally always pairs with it.
            set
            {
                try
                {
                    SuspendLayout();
                    
                    data = value as River;

                    // This single number cell type is shared by every column set up below.
                    NumberCellType cellType = Sheet.NumberCellType(3);

                    // Column 헤더, 로우 헤더, Cell 셋팅.
                    if(data.IsSingleMode())
                    {
                        sheet.ActiveSheet.RowCount = data.CurrentData.Alpha.Length;
                        sheet.ActiveSheet.ColumnCount = 1;

                        sheet.ActiveSheet.Columns[0].Label = data.CurrentData.Name;
                        sheet.ActiveSheet.Columns[0].Locked = true;
                        sheet.ActiveSheet.Columns[0].CellType = cellType;
                        sheet.ActiveSheet.Columns[0].VerticalAlignment = CellVerticalAlignment.Center;
                        sheet.ActiveSheet.Columns[0].HorizontalAlignment = CellHorizontalAlignment.Center;

                        IO.SPEC.WLOBSSPECReader wReader = null;
                        IO.SPEC.SubBasinSPECReader sReader = null;
                        // For OptionData, row names come from WLOBS.SPEC keyed by
                        // CurrentData.Name. Otherwise they come from SUBBASIN.SPEC keyed by
                        // data.Code. Row k uses name index k-1, and row 0 is not relabeled here.
                        if (data.CurrentData is OptionData)
                        {
                            wReader = new COSFIM.IO.SPEC.WLOBSSPECReader(@"C:\COSFIM\GUI\WLOBS.SPEC");
                        }
                        else
                        {
                            sReader = new COSFIM.IO.SPEC.SubBasinSPECReader(@"C:\COSFIM\GUI\SUBBASIN.SPEC");
                        }

                        for (int k = 1; k < sheet.ActiveSheet.Rows.Count; k++)
                        {
                            if (data.CurrentData is OptionData)
                            {
                                sheet.ActiveSheet.Rows[k].Label = wReader.GetName(data.CurrentData.Name, k - 1);
                            }
                            else
                            {
                                sheet.ActiveSheet.Rows[k].Label = sReader.GetName(data.Code, k - 1);
                            }
                        }
                    }
                    else
                    {
                        // Rows follow HData.Alpha.Length, so dam arrays longer than that have no
                        // rows of their own.
                        sheet.ActiveSheet.RowCount = data.HData.Alpha.Length;
                        sheet.ActiveSheet.ColumnCount = data.DamCount + 1;

                        sheet.ActiveSheet.Columns[0].Label = data.HData.Name;
                        sheet.ActiveSheet.Columns[0].Locked = true;
                        sheet.ActiveSheet.Columns[0].CellType = cellType;
                        sheet.ActiveSheet.Columns[0].VerticalAlignment = CellVerticalAlignment.Center;
                        sheet.ActiveSheet.Columns[0].HorizontalAlignment = CellHorizontalAlignment.Center;

                        for (int i = 1; i < sheet.ActiveSheet.ColumnCount; ++i)
                        {
                            sheet.ActiveSheet.Columns[i].Label = data.Data[i - 1].Name;
                            sheet.ActiveSheet.Columns[i].Locked = true;
                            sheet.ActiveSheet.Columns[i].CellType = cellType;
                            sheet.ActiveSheet.Columns[i].VerticalAlignment = CellVerticalAlignment.Center;
                            sheet.ActiveSheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                        }

                        // From row 1 down, rows are labeled with their plain row number.
                        for (int k = 1; k < sheet.ActiveSheet.Rows.Count; k++)
                        {
                            sheet.ActiveSheet.Rows[k].Label = k.ToString();
                        }
                    }
                  
                    // Width is 117 plus every column's width, and height is 59 plus 20 per row.
                    // For example, two columns of width 60 give 237, and 10 rows give 259.
                    double width = 117;
                    double height = 59;

                    foreach (Column c in sheet.ActiveSheet.Columns)
                        width += c.Width;


                    height += 20 * sheet.ActiveSheet.RowCount;
                    ClientSize = new Size((int)width, (int)height);

                    // DataBinding unlocks every filled cell, so IsUnitPart must run after it to
                    // apply the final lock pattern and colors.
                    DataBinding();
                    IsUnitPart = data.IsUnityPart;

                    
                   
                }
                catch (Exception e)
                {
                    TraceWriter(e);
                }
                finally
                {
                    ResumeLayout(true);
                }
            }
        }
        #endregion
    }
}
