/*
 * Lets the user edit the Bacus of the River assigned through the indexer. Setting the indexer
 * stores that Bacus and calls DataBinding, which resizes the grid and fills it. Row 0 holds point
 * names, row 1 goal discharge, row 2 the reduction coefficient and rows 3 onward arrival times,
 * with data columns starting at index 2. Edits flow back into the Bacus arrays through
 * spr_CellChanged. The checkbox toggles UseControlPoint and adds or removes the last column.
 */
using System;
using System.Windows.Forms;
using COSFIM.Data;

namespace COSFIM.Forms.Sub
{
    partial class ControlPointForm : DRARODOR.Forms.BaseForm
    {
        public ControlPointForm()
        {
            try
            {
                InitializeComponent();

                // Headers are hidden because columns 0 and 1 already hold the row labels as locked
                // cells.
                spr.ActiveSheet.RowHeaderVisible = false;
                spr.ActiveSheet.ColumnHeaderVisible = false;
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// Set only by the indexer setter; both handlers return early while it is null.
        /// </summary>
        Bacus bacus;

        #region Basic Events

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
                    // The base slot is stored before the River cast. If value is not a River, the
                    // exception is logged after the base slot has already changed, and DataBinding
                    // does not run.
                    base[index] = value;
                    this.bacus = (value as River).Bacus;

                    DataBinding();
                }
                catch (Exception ex)
                {
                    TraceWriter(ex);
                }
            }
        }

        #endregion

        #region Data Binding

        private void DataBinding()
        {
            try
            {
                this.SuspendLayout();

                // Handlers are detached so the cell writes and the Checked assignment below do not
                // re-enter them and write grid values back into the Bacus mid-fill.
                this.spr_Sheet1.CellChanged -= spr_CellChanged;

                this.checkBox_UseControlPoint.CheckedChanged -= checkBox_UseControlPoint_CheckedChanged;

                // Two label columns, one per regular point, plus one control point column when
                // enabled; for example, 4 points with UseControlPoint set give 7 columns.
                this.spr.ActiveSheet.ColumnCount = this.bacus.RegularPointList.Count + 2 + (this.bacus.UseControlPoint ? 1 : 0);
                FarPoint.Win.Spread.CellType.TextCellType textType = new FarPoint.Win.Spread.CellType.TextCellType();
                for (int i = 0; i < this.spr.ActiveSheet.ColumnCount; i++ )
                    this.spr.ActiveSheet.Cells[0, i].CellType = textType;
                
                // Three fixed rows plus one per arrival-time entry of the first point; the label
                // in column 0 spans all of those rows.
                this.spr.ActiveSheet.RowCount = this.bacus.ArrivalTime[0].Length + 3;
                this.spr.ActiveSheet.Cells[3, 0].RowSpan = this.bacus.ArrivalTime[0].Length;
                // With the control point off, the last GoalDischarge entry is skipped. With it on,
                // that last entry becomes the extra column: with a length of 5, i = 4 lands in
                // column 6 and shows the editable ChannelNumber.
                for (int i = 0; i < this.bacus.GoalDischarge.Length - (this.bacus.UseControlPoint ? 0 : 1); i++)
                {
                    if (this.bacus.UseControlPoint)
                        if (i == this.bacus.GoalDischarge.Length - (this.bacus.UseControlPoint ? 1 : 2))
                        {
                            this.spr.ActiveSheet.Cells[0, i + 2].Text = this.bacus.ChannelNumber.ToString();
                            this.spr.ActiveSheet.Cells[0, i + 2].Locked = false;
                        }
                        else
                        {
                            this.spr.ActiveSheet.Cells[0, i + 2].Text = this.bacus.RegularPointList[i];
                            this.spr.ActiveSheet.Cells[0, i + 2].Locked = true;
                        }
                    else
                    {
                        this.spr.ActiveSheet.Cells[0, i + 2].Text = this.bacus.RegularPointList[i];
                        this.spr.ActiveSheet.Cells[0, i + 2].Locked = true;
                    }

                    this.spr.ActiveSheet.Cells[0, i + 2].BackColor = System.Drawing.Color.DimGray;
                    this.spr.ActiveSheet.Cells[0, i + 2].ForeColor = System.Drawing.Color.White;

                    // Sheet column equals array index plus 2; spr_CellChanged reverses this.
                    this.spr.ActiveSheet.Cells[1, i + 2].Value = this.bacus.GoalDischarge[i];
                    this.spr.ActiveSheet.Cells[2, i + 2].Value = this.bacus.GoalDischargeReduce[i];
                }

                for (int i = 0; i < this.bacus.Length; i++)
                {
                    // Dam names come from the River's Data entries and are written to rows 3
                    // onward.
                    this.spr.ActiveSheet.Cells[i + 3, 1].Text = ((this[0] as River).Data[i] as BaseOptionData).Name;
                    this.spr.ActiveSheet.Cells[i + 3, 1].BackColor = System.Drawing.Color.DimGray;
                    this.spr.ActiveSheet.Cells[i + 3, 1].ForeColor = System.Drawing.Color.White;
                    this.spr.ActiveSheet.Cells[i + 3, 1].Locked = true;
                }

                // The bound is inclusive, so it covers every ArrivalTime column when the control
                // point is on and all but the last when it is off. ArrivalTime[i][j] is written to
                // row j+3, column i+2.
                for (int i = 0; i <= this.bacus.ArrivalTime.Length - (this.bacus.UseControlPoint ? 1 : 2); i++)
                {
                    for (int j = 0; j < this.bacus.ArrivalTime[i].Length; j++)
                        this.spr.ActiveSheet.Cells[j + 3, i + 2].Value = this.bacus.ArrivalTime[i][j];
                }

                // Set while the handler is detached, so this does not resize the columns again.
                this.checkBox_UseControlPoint.Checked = this.bacus.UseControlPoint;
            }
            catch (Exception e)
            {
                TraceWriter(e);
            }
            finally
            {
                // Runs even if filling failed, so the handlers are always reattached and layout
                // resumes.
                foreach (FarPoint.Win.Spread.Column item in this.spr.ActiveSheet.Columns)
                {
                    item.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                    item.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                }

                this.spr_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(spr_CellChanged);

                this.checkBox_UseControlPoint.CheckedChanged += checkBox_UseControlPoint_CheckedChanged;

                base.ResumeLayout(true);
            }

        }

        #endregion

        #region UI Methods

        private void spr_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            try
            {
                // 초기 Load 시 Error 방지
                if (this.bacus == null) return;
                if (e.Row == -1 || e.Column == -1) return;

                // When the control point is on, row 0 of the last column holds the channel number.
                // Other row-0 cells are locked names and fall through without effect.
                if (this.bacus.UseControlPoint && e.Row == 0 && e.Column == this.spr.ActiveSheet.ColumnCount - 1)
                {
                    this.bacus.ChannelNumber = Convert.ToInt32(this.spr.ActiveSheet.Cells[e.Row, e.Column].Value);
                    return;
                }

                switch (e.Row)
                {
                    case 1:
                        this.bacus.GoalDischarge[e.Column - 2] = Convert.ToDouble(this.spr.ActiveSheet.Cells[e.Row, e.Column].Value);
                        break;
                    case 2:
                        this.bacus.GoalDischargeReduce[e.Column - 2] = Convert.ToDouble(this.spr.ActiveSheet.Cells[e.Row, e.Column].Value);
                        break;
                }

                if (e.Row > 2)
                {
                    // Row r maps to arrival index r-3 and column c to c-2. Conversion errors such
                    // as non-numeric text are caught and logged, leaving the Bacus value
                    // unchanged.
                    this.bacus.ArrivalTime[e.Column - 2][e.Row - 3] = Convert.ToInt32(this.spr.ActiveSheet.Cells[e.Row, e.Column].Value);
                }
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// Only the grid shape changes here; the Bacus arrays keep their length. Hidden values stay
        /// in them when the column is removed.
        /// </summary>
        private void checkBox_UseControlPoint_CheckedChanged(object sender, EventArgs e)
        {
            // 초기 Load 시 Error 방지
            if (this.bacus == null) return;
            this.bacus.UseControlPoint = this.checkBox_UseControlPoint.Checked;
            if (this.bacus.UseControlPoint)
            {
                this.spr.ActiveSheet.ColumnCount = this.bacus.RegularPointList.Count + 3;
                this.spr.ActiveSheet.Cells[0, this.spr.ActiveSheet.ColumnCount - 1].BackColor = System.Drawing.Color.FromArgb(107, 105, 107);
                this.spr.ActiveSheet.Cells[0, this.spr.ActiveSheet.ColumnCount - 1].ForeColor = System.Drawing.Color.White;
                this.spr.ActiveSheet.Columns[this.spr.ActiveSheet.ColumnCount - 1].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                this.spr.ActiveSheet.Columns[this.spr.ActiveSheet.ColumnCount - 1].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;

                // The new column starts with zeros in every row, including row 0.
                for (int i = 0; i < this.spr.ActiveSheet.RowCount; i++)
                    this.spr.ActiveSheet.Cells[i, this.spr.ActiveSheet.ColumnCount - 1].Value = 0;
            }
            else
                this.spr.ActiveSheet.ColumnCount = this.bacus.RegularPointList.Count + 2;
        }

        #endregion
    }
}
