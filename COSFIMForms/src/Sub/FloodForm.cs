/*
 * Shows a one-column checkbox grid with one row per dam for a River that is assigned through the
 * indexer. Setting the indexer stores the river and calls DataBinding. When the river is in single
 * mode and its current data is OptionData, DataBinding builds the rows from the DAM.SPEC
 * regulation list and binds them to IsEffect. Otherwise it builds one row per dam and binds them
 * to HData.IsZeroDischarge. sheet_ButtonClicked repeats the same mode test, so a clicked row is
 * written back to the same array that filled it. Exceptions are passed to TraceWriter, and the
 * nested spread type also catches exceptions raised while it handles window messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using DRARODOR;
using DRARODOR.Data;
using DRARODOR.Forms;
using DRARODOR.IO;
using DRARODOR.Component;
using DRARODOR.Compress;
using FarPoint.Win.Spread;

using COSFIM.Data;
using COSFIM.Shared;
using COSFIM.Forms;
using COSFIM.IO;
using COSFIM.Process;
using COSFIM.IO.SPEC;
using Exception = System.Exception;

namespace COSFIM.Forms.Sub
{
    internal class FloodForm : BaseForm
    {
        #region Component Designer

        private System.ComponentModel.IContainer components;
        private FarPoint.Win.Spread.SheetView sheet_Sheet1;

        /// <summary>
        /// Uses the nested NoExceptionSpread type, so an exception thrown inside its message loop
        /// goes to trace output instead of propagating.
        /// </summary>
        private NoExceptionSpread sheet;

        #endregion

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent does not assign components, so it stays null and this guard
            // skips the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 이 메서드의 내용을
        /// 코드 편집기로 수정하지 마십시오. 
        /// </summary>   
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.CellType.CheckBoxCellType _tmp_column = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.TipAppearance _tmp_textTipAppearance = new FarPoint.Win.Spread.TipAppearance();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.sheet = new global::COSFIM.Forms.Sub.FloodForm.NoExceptionSpread();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            this.SuspendLayout();
            // 
            // sheet_Sheet1
            // 
            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Sheet1.ColumnCount = 1;
            this.sheet_Sheet1.RowCount = 4;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.Columns.Get(0).CellType = _tmp_column;
            this.sheet_Sheet1.Columns.Get(0).Width = 100F;
            this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            ((FarPoint.Win.Spread.Column)(this.sheet_Sheet1.RowHeader.Columns.Default)).Resizable = false;
            this.sheet_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.SheetCornerStyle.Locked = false;
            this.sheet_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // sheet
            // 
            this.sheet.About = "2.5.2007.2005";
            this.sheet.AccessibleDescription = "sheet, Sheet1, Row 0, Column 0, ";
            this.sheet.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.sheet.Location = new System.Drawing.Point(7, 8);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.Size = new System.Drawing.Size(154, 104);
            this.sheet.TabIndex = 1;
            _tmp_textTipAppearance.BackColor = System.Drawing.SystemColors.Info;
            _tmp_textTipAppearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            _tmp_textTipAppearance.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = _tmp_textTipAppearance;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.sheet_ButtonClicked);
            // 
            // FloodForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(168, 121);
            this.Controls.Add(this.sheet);
            this.Name = "FloodForm";
            this.Text = "조절효과 설정";
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Field

        /// <summary>
        /// Set only by the indexer setter. If the assigned object is not a River, it is null and
        /// the click handler returns early.
        /// </summary>
        private COSFIM.Data.River river;
        /// <summary>
        /// Row labels for option-edit mode, rebuilt on every DataBinding call. Row i is tied to
        /// IsEffect[i].
        /// </summary>
        private List<string> targetList;
        #endregion

        #region Construction

        public FloodForm()
        {
            try
            {
                InitializeComponent();

                // With a single column the header adds nothing, and the row header is widened to
                // 60 so the dam-name labels fit.
                this.sheet.ActiveSheet.ColumnHeaderVisible = false;
                this.sheet.ActiveSheet.RowHeader.Columns.Get(0).Width = 60;
            }
            catch (Exception e)
            {
                TraceWriter(e);
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Rebuilds every row from scratch. Row labels come from either the regulation list or the
        /// river's dam names, and each checkbox is loaded from the array that sheet_ButtonClicked
        /// later writes.
        /// </summary>
        private void DataBinding()
        {
            try
            {
                // The matching ResumeLayout sits in the finally block, so layout resumes even if
                // binding throws partway.
                this.SuspendLayout();

                // The branch chosen here must match the one in sheet_ButtonClicked, or clicks
                // would write to a different array than the one shown.
                if (river.IsSingleMode())
                {
                    if (river.CurrentData is OptionData)
                    {
                        // 옵션편집 모드
                        DamSPECReader reader = new DamSPECReader("C:\\COSFIM\\GUI\\DAM.SPEC");
                        targetList = new List<string>();
                        // The spec file is read again on every binding from a fixed path, and only
                        // dams belonging to the river's Code are examined.
                        foreach (DamSPECData data in reader.GetWaterSystemDamList(river.Code))
                        {
                            if (data.Name == river.CurrentData.Name && data.Regulation == true)
                            {
                                // If several entries match, the last match wins. If none matches,
                                // targetList stays empty and the grid shows no rows.
                                targetList = data.RegulationList;
                            }
                        }

                        // IsEffect is indexed by the same row index, so it needs at least this
                        // many entries. For example, 3 targets give rows 0 to 2, which read
                        // IsEffect[0] to IsEffect[2].
                        this.sheet.ActiveSheet.RowCount = targetList.Count;

                        // 조절효과 대상댐들
                        for (int index = 0; index < this.sheet.ActiveSheet.RowCount; index++)
                        {
                            this.sheet.ActiveSheet.Rows[index].ForeColor = Color.Brown;
                            this.sheet.ActiveSheet.Rows[index].Label = targetList[index];
                            this.sheet.ActiveSheet.Rows[index].HorizontalAlignment = CellHorizontalAlignment.Center;
                            this.sheet.ActiveSheet.Rows[index].VerticalAlignment = CellVerticalAlignment.Center;

                            this.sheet.ActiveSheet.Cells[index, 0].Value = (this.river.CurrentData as OptionData).IsEffect[index];
                        }
                    }
                    else
                    {
                        // 홍수편집 모드
                        this.sheet.ActiveSheet.RowCount = river.DamCount;

                        // River.Data, HData.IsZeroDischarge and the grid rows share one index, so
                        // each array must hold at least DamCount entries.
                        for (int index = 0; index < this.sheet.ActiveSheet.RowCount; index++)
                        {
                            this.sheet.ActiveSheet.Rows[index].ForeColor = Color.Brown;
                            this.sheet.ActiveSheet.Rows[index].Label = river.Data[index].Name;
                            this.sheet.ActiveSheet.Rows[index].HorizontalAlignment = CellHorizontalAlignment.Center;
                            this.sheet.ActiveSheet.Rows[index].VerticalAlignment = CellVerticalAlignment.Center;

                            this.sheet.ActiveSheet.Cells[index, 0].Value = this.river.HData.IsZeroDischarge[index];
                        }
                    }
                }
                else
                {
                    // 홍수편집 모드
                    this.sheet.ActiveSheet.RowCount = river.DamCount;

                    // Same flood-mode binding as the single-mode branch above, used whenever the
                    // river is not in single mode.
                    for (int index = 0; index < this.sheet.ActiveSheet.RowCount; index++)
                    {
                        this.sheet.ActiveSheet.Rows[index].ForeColor = Color.Brown;
                        this.sheet.ActiveSheet.Rows[index].Label = river.Data[index].Name;
                        this.sheet.ActiveSheet.Rows[index].HorizontalAlignment = CellHorizontalAlignment.Center;
                        this.sheet.ActiveSheet.Rows[index].VerticalAlignment = CellVerticalAlignment.Center;

                        this.sheet.ActiveSheet.Cells[index, 0].Value = this.river.HData.IsZeroDischarge[index];
                    }
                }
            }
            catch (Exception e)
            {
                TraceWriter(e);
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        #endregion

        #region Event

        private void sheet_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            try
            {
                // A click can arrive before the indexer assigns a river, and there is nothing to
                // write back to then.
                if (river == null)
                {
                    return;
                }

                if (river.IsSingleMode())
                {
                    // e.Row is used directly as the array index. Convert.ToBoolean turns a null
                    // cell value into false.
                    if (river.CurrentData is OptionData)
                    {
                        // 옵션편집 모드
                        (river.CurrentData as OptionData).IsEffect[e.Row] = Convert.ToBoolean(this.sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
                    }
                    else
                    {
                        // 홍수편집 모드
                        river.HData.IsZeroDischarge[e.Row] = Convert.ToBoolean(this.sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
                    }
                }
                else
                {
                    // 홍수편집 모드
                    river.HData.IsZeroDischarge[e.Row] = Convert.ToBoolean(this.sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
                }
            }
            catch (Exception exception)
            {
                TraceWriter(exception);
            }
        }
        #endregion

        #region Property

        /// <summary>
        /// 해당 Form에 사용될 강을 설정 또는 반환합니다.
        /// </summary>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            set
            {
                try
                {
                    // The base indexer stores the object first. DataBinding then runs on every
                    // assignment, so setting the same river again discards the grid's current
                    // state and reloads it from the data.
                    base[index] = value;

                    this.river = value as River;

                    DataBinding();
                }
                catch (Exception ex)
                {
                    TraceWriter(ex);
                }
            }
            get
            {
                return base[index];
            }
        }

        #endregion

        /// <summary>
        /// 에러를 뿜지 않는 Spread입니다.
        /// </summary>
        private class NoExceptionSpread : Sheet
        {
            /// <summary>
            /// Runs each window message through the base Sheet handling, but catches any exception
            /// it raises and only writes its message to trace output.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                // 예외가 발생해도 무시한다.
                try
                {
                    base.WndProc(ref m);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }
        }
    }
}
