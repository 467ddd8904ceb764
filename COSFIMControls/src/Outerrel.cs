/*
 * An editable two-column grid of flow rows, bound to the OuterrelData of the OptionData held in
 * slot 0. Assigning through the indexer loads that data and calls DataBinding to fill the grid.
 * The spin box resizes the row list and rebinds. Cell edits write straight back into the same row
 * arrays the option data holds. DataBinding detaches CellChanged while it fills the grid, so the
 * refill does not echo into the data.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using DRARODOR.Controls;
using DRARODOR.Data;
using IDataObject = DRARODOR.Data.IDataObject;
using DRARODOR.Component;
using COSFIM.Data;

namespace COSFIM.Controls
{
    public class Outerrel : DRARODOR.Controls.BaseControl
    {
        private IContainer components;

        private NumericUpDownEx numericUpDown;
        private Sheet sheet;
        private FarPoint.Win.Spread.SheetView sheet_Sheet1;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel3;

        public Outerrel()
        {
            InitializeComponent();
            // InitializeComponent leaves the row header at 40 wide, so it is widened here to leave
            // room for the labels RowHeaderRender writes.
            this.sheet.ActiveSheet.RowHeader.Columns.Get(0).Width = 120;
        }

        private OptionData optionData;
        /// <summary>
        /// This is the option's own OuterrelData object, so grid edits change the option's rows
        /// directly.
        /// </summary>
        private OuterrelData data;

        /// <summary>
        /// CellChanged is detached while the grid is refilled so that writing values does not echo
        /// back into the data; the finally block always reattaches it and resumes layout.
        /// </summary>
        private void DataBinding()
        {
            try
            {
                base.SuspendLayout();
                this.sheet_Sheet1.CellChanged -= new SheetViewEventHandler(sheet_CellChanged);

                this.numericUpDown.Text = data.Count.ToString();
                // Grid rows follow the data count, and each row is filled from the matching array.
                this.sheet.ActiveSheet.RowCount = this.data.Count;
                for (int i = 0; i < this.sheet.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < this.data[i].Length; j++)
                    {
                        this.sheet.ActiveSheet.Cells[i, j].Value = this.data[i][j];
                    }
                }

                this.sheet.ActiveSheet.Columns[0].VerticalAlignment = CellVerticalAlignment.Center;
                this.sheet.ActiveSheet.Columns[0].HorizontalAlignment = CellHorizontalAlignment.Center;
                this.sheet.ActiveSheet.Columns[1].VerticalAlignment = CellVerticalAlignment.Center;
                this.sheet.ActiveSheet.Columns[1].HorizontalAlignment = CellHorizontalAlignment.Center;

                // Row headers are labelled from the option start date and time unit.
                RowHeaderRender.Render(sheet.ActiveSheet, optionData.StartTime.Date, optionData.TimeUnit);

            }
            catch (Exception err)
            {
                Trace.WriteLine(err.Message + Environment.NewLine, "Outerrel Control - DataBinding");
            }
            finally
            {
                this.sheet_Sheet1.CellChanged += new SheetViewEventHandler(sheet_CellChanged);
                base.ResumeLayout(true);
            }
        }

        /// <summary>
        /// ValueChanged handler that brings the row count of data to the spin box value, then
        /// rebinds so the grid matches.
        /// </summary>
        private void NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Nothing is bound until a value is assigned through the indexer.
            if (data == null) return;

            // Growing adds zero-filled two-value rows at the end.
            if (this.numericUpDown.Value > this.data.Count)
            {
                int n = Convert.ToInt32(this.numericUpDown.Value) - this.data.Count;
                for (int i = 0; i < n; i++)
                {
                    this.data.Add(new double[2]);
                }
            }
            else if ((this.numericUpDown.Value + 1) == this.data.Count)
            {
                this.data.RemoveAt(this.data.Count - 1);
            }
            else
            {
                // Larger shrinks remove repeatedly at the index equal to the new count. For
                // example, with Value 2 and Count 5, remain is 4 and i runs 1 to 3, so three rows
                // go and the count becomes 2. With Value equal to Count the loop does not run.
                int remain = this.data.Count - 1;
                for (int i = Convert.ToInt32(this.numericUpDown.Value - 1); i < remain; i++)
                {
                    this.data.RemoveAt(Convert.ToInt32(this.numericUpDown.Value));
                }
            }

            this.DataBinding();
        }

        private void sheet_CellChanged(object sender, SheetViewEventArgs e)
        {
            // Edits are ignored until a data object is bound.
            if (this.data == null) return;
            // Header cells report -1 for row or column and are ignored.
            if (e.Row == -1 || e.Column == -1) return;

            double v;
            try
            {
                v = Convert.ToDouble(this.sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
            }
            catch
            {
                v = 0d;
                this.sheet.ActiveSheet.Cells[e.Row, e.Column].Value = 0d;
                DRARODOR.Util.InfoMessage("오류값 입력이 발생하였습니다. 0으로 자동 보정합니다.");
            }

            // Grid row and column index the row arrays directly, so rows must have at least as
            // many values as the grid has columns.
            this.data[e.Row][e.Column] = v;
        }

        public override IDataObject this[int index]
        {
            get { return base[index]; }
            set 
            { 
                // The base stores the value first, so the this[0] read below sees it when index is
                // 0.
                base[index] = value;
                // Setting any index reloads the option data from slot 0 and rebinds the grid.
                this.optionData = this[0] as OptionData;
                this.data = this.optionData.OuterrelData;

                this.DataBinding();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            this.numericUpDown = new COSFIM.Controls.NumericUpDownEx();
            this.sheet = new DRARODOR.Component.Sheet();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.DefaultLabel3 = new DRARODOR.Controls.Default.DefaultLabel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown
            // 
            this.numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown.Location = new System.Drawing.Point(105, 10);
            this.numericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown.TabIndex = 22;
            this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // sheet
            // 
            this.sheet.About = "2.5.2007.2005";
            this.sheet.AccessibleDescription = "";
            this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.sheet.Location = new System.Drawing.Point(6, 38);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.ShowShape = true;
            this.sheet.Size = new System.Drawing.Size(180, 120);
            this.sheet.TabIndex = 23;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = tipAppearance1;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // sheet_Sheet1
            // 
            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Sheet1.ColumnCount = 2;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "발전";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "여수로";
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.Columns.Get(0).Label = "발전";
            this.sheet_Sheet1.Columns.Get(0).Width = 63F;
            this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_Sheet1.RowHeader.Columns.Get(0).Width = 40F;
            this.sheet_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.SheetCornerStyle.Locked = false;
            this.sheet_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_CellChanged);
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // DefaultLabel3
            // 
            this.DefaultLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DefaultLabel3.AutoSize = true;
            this.DefaultLabel3.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel3.Location = new System.Drawing.Point(9, 10);
            this.DefaultLabel3.Name = "DefaultLabel3";
            this.DefaultLabel3.Size = new System.Drawing.Size(65, 12);
            this.DefaultLabel3.TabIndex = 24;
            this.DefaultLabel3.Text = "유량 개수 :";
            this.DefaultLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Outerrel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numericUpDown);
            this.Controls.Add(this.sheet);
            this.Controls.Add(this.DefaultLabel3);
            this.Name = "Outerrel";
            this.Size = new System.Drawing.Size(192, 168);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
