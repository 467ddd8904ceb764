/*
 * Binds a river's KRCHT collection to a twelve-column spreadsheet and a row-count spinner.
 * Assigning the indexer with a River stores its KRCHT, sets the spinner from its Count and fills
 * every cell while the cell-change handler is detached. After that, spinner changes resize Count
 * and the grid together, and each single-cell edit is converted to a double and written to the
 * matching field of that row. The designer's column order, the edit switch and the fill loop must
 * stay aligned column for column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRARODOR;
using DRARODOR.Component;
using DRARODOR.Forms;
using COSFIM.IO;
using COSFIM.Shared;
using DRARODOR.Data;
using DRARODOR.IO;
using static DRARODOR.Util;
using DRARODOR.Controls;

using COSFIM.Controls;

using FLDWAV.Data;

namespace FLDWAV.Forms
{
	/// <summary>
	/// Editor for a river's KRCHT rows: one grid row per entry, twelve columns, each edit written
	/// straight back to the bound data.
	/// </summary>
	internal class KRCHTForm : BaseForm
	{
		/// <summary>
		/// Null until the indexer setter runs; both event handlers return early while it is null.
		/// </summary>
		IKRCHT krcht;
        private System.ComponentModel.IContainer components;

        private NumericUpDownEx numericUpDown;
        private DRARODOR.Controls.Default.DefaultButton button_Remove;
        private Sheet sheet_KRCHT;
        private FarPoint.Win.Spread.SheetView sheet_KRCHT_Sheet1;
        private DRARODOR.Controls.Default.DefaultButton button_Add;

        /// <summary>
        /// The designer builds the twelve columns first, so every one of them gets centred
        /// alignment here.
        /// </summary>
        public KRCHTForm()
		{
			InitializeComponent();
            foreach (FarPoint.Win.Spread.Column column in sheet_KRCHT.ActiveSheet.Columns)
            {
                column.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                column.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center; ;
            }
        }

        /// <summary>
        /// The spinner is limited to 1..30 in the designer, so Count and the row count stay within
        /// that range.
        /// </summary>
        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Before a river is bound there is no data to resize, so changes only move the
            // spinner.
            if (krcht == null) return;

            // Count is written first and the grid follows it, so grid rows and krcht entries stay
            // matched one to one by index.
            krcht.Count = (int)numericUpDown.Value;
            sheet_KRCHT.ActiveSheet.RowCount = krcht.Count;
        }

        /// <summary>
        /// Writes one edited cell back to the field of the same row, picked by column index.
        /// </summary>
        private void sheet_KRCHT_Sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            if (this.krcht == null) return;
            // A -1 row or column means the change was not to a single cell, so there is no field
            // to write.
            if (e.Row == -1 || e.Column == -1) return;

            double value = Convert.ToDouble(sheet_KRCHT.ActiveSheet.Cells[e.Row, e.Column].Value);

            // Column order must match the loading loop in the indexer setter. Integer fields are
            // truncated, so 2.9 stored in LAD becomes 2.
            switch (e.Column)
            {
                case 0: krcht[e.Row].LAD = (int)value; break;
                case 1: krcht[e.Row].HDD = (int)value; break;
                case 2: krcht[e.Row].CLL = value; break;
                case 3: krcht[e.Row].CDOD = value; break;
                case 4: krcht[e.Row].QTD = (int)value; break;
                case 5: krcht[e.Row].ICHAN = (int)value; break;
                case 6: krcht[e.Row].ICG = (int)value; break;
                case 7: krcht[e.Row].HSPD = value; break;
                case 8: krcht[e.Row].SPL = value; break;
                case 9: krcht[e.Row].CSD = value; break;
                case 10: krcht[e.Row].HGTD = value; break;
                case 11: krcht[e.Row].CGD = value; break;
            }
        }

        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = value;

                // The setter expects a River; any other IDataObject makes the cast yield null and
                // the KRCHT access throw.
                this.krcht = (value as River).KRCHT;

                // Setting the spinner can raise ValueChanged, which already resizes Count and the
                // rows to the same value.
                this.numericUpDown.Value = this.krcht.Count;

                // The handler is detached while cells are filled, so loading does not write each
                // value back to krcht. It must be reattached after the loop.
                this.sheet_KRCHT.ActiveSheet.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_KRCHT_Sheet_CellChanged);

                // RowCount is set again here because ValueChanged does not fire when the spinner
                // already holds this value, for example when another river with the same Count is
                // bound.
                this.sheet_KRCHT.ActiveSheet.RowCount = (int)this.numericUpDown.Value;

                // Reads krcht[i] for every grid row, so it relies on krcht holding at least
                // RowCount entries.
                for (int i = 0; i < this.sheet_KRCHT.ActiveSheet.RowCount; i++)
                {
                    this.sheet_KRCHT.ActiveSheet.Cells[i, 0].Value = krcht[i].LAD;
                    this.sheet_KRCHT.ActiveSheet.Cells[i, 1].Value = krcht[i].HDD;
                    this.sheet_KRCHT.ActiveSheet.Cells[i, 2].Value = krcht[i].CLL;
                    this.sheet_KRCHT.ActiveSheet.Cells[i, 3].Value = krcht[i].CDOD;
                    this.sheet_KRCHT.ActiveSheet.Cells[i, 4].Value = krcht[i].QTD;
                    this.sheet_KRCHT.ActiveSheet.Cells[i, 5].Value = krcht[i].ICHAN;
                    this.sheet_KRCHT.ActiveSheet.Cells[i, 6].Value = krcht[i].ICG;
                    this.sheet_KRCHT.ActiveSheet.Cells[i, 7].Value = krcht[i].HSPD;
                    this.sheet_KRCHT.ActiveSheet.Cells[i, 8].Value = krcht[i].SPL;
                    this.sheet_KRCHT.ActiveSheet.Cells[i, 9].Value = krcht[i].CSD;
                    this.sheet_KRCHT.ActiveSheet.Cells[i, 10].Value = krcht[i].HGTD;
                    this.sheet_KRCHT.ActiveSheet.Cells[i, 11].Value = krcht[i].CGD;
                }

                // The designer never subscribes this handler, so edits are written back only after
                // a river is bound. Removing it before adding it keeps a single subscription
                // across repeated bindings.
                this.sheet_KRCHT.ActiveSheet.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_KRCHT_Sheet_CellChanged);
            }
        }

        #region DIspose
        /// <summary>
        /// Disposes the designer's component container, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion DIspose

        /// <summary>
        /// The spinner is limited to 1..30 here. Columns 0, 1, 4, 5 and 6 show no decimals, which
        /// matches the integer truncation in the edit handler. The other columns show one or two
        /// places.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType4 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType5 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType6 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType7 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType8 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType9 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType10 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType11 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType12 = new FarPoint.Win.Spread.CellType.NumberCellType();
            this.numericUpDown = new COSFIM.Controls.NumericUpDownEx();
            this.button_Remove = new DRARODOR.Controls.Default.DefaultButton();
            this.sheet_KRCHT = new DRARODOR.Component.Sheet();
            this.sheet_KRCHT_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.button_Add = new DRARODOR.Controls.Default.DefaultButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_KRCHT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_KRCHT_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new System.Drawing.Point(7, 8);
            this.numericUpDown.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown.TabIndex = 11;
            this.numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // button_Remove
            // 
            this.button_Remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Remove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Remove.Location = new System.Drawing.Point(545, 8);
            this.button_Remove.Name = "button_Remove";
            this.button_Remove.Size = new System.Drawing.Size(75, 23);
            this.button_Remove.TabIndex = 10;
            this.button_Remove.Text = "제거";
            // 
            // sheet_KRCHT
            // 
            this.sheet_KRCHT.About = "2.5.2007.2005";
            this.sheet_KRCHT.AccessibleDescription = "sheet_KRCHT, Sheet1, Row 0, Column 0, ";
            this.sheet_KRCHT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.sheet_KRCHT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet_KRCHT.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet_KRCHT.Location = new System.Drawing.Point(7, 40);
            this.sheet_KRCHT.Name = "sheet_KRCHT";
            this.sheet_KRCHT.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_KRCHT_Sheet1});
            this.sheet_KRCHT.ShowShape = true;
            this.sheet_KRCHT.Size = new System.Drawing.Size(611, 152);
            this.sheet_KRCHT.TabIndex = 12;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet_KRCHT.TextTipAppearance = tipAppearance1;
            this.sheet_KRCHT.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // sheet_KRCHT_Sheet1
            // 
            this.sheet_KRCHT_Sheet1.Reset();
            this.sheet_KRCHT_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sheet_KRCHT_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_KRCHT_Sheet1.ColumnCount = 12;
            this.sheet_KRCHT_Sheet1.RowCount = 1;
            this.sheet_KRCHT_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_KRCHT_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "절점\n번호";
            this.sheet_KRCHT_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "단면거리(m)";
            this.sheet_KRCHT_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "가동보  폭\n(m)";
            this.sheet_KRCHT_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "유량계수";
            this.sheet_KRCHT_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "발전방류";
            this.sheet_KRCHT_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "댐조절변수";
            this.sheet_KRCHT_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "댐수문구조";
            this.sheet_KRCHT_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "고정보월류정(EL.m)";
            this.sheet_KRCHT_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "고정보월류폭(m)";
            this.sheet_KRCHT_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "댐유량계수";
            this.sheet_KRCHT_Sheet1.ColumnHeader.Cells.Get(0, 10).Value = "가동보월류정(EL.m)";
            this.sheet_KRCHT_Sheet1.ColumnHeader.Cells.Get(0, 11).Value = "수문\n유량계수";
            this.sheet_KRCHT_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_KRCHT_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_KRCHT_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_KRCHT_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_KRCHT_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_KRCHT_Sheet1.ColumnHeader.Rows.Get(0).Height = 60F;
            numberCellType1.DecimalPlaces = 0;
            this.sheet_KRCHT_Sheet1.Columns.Get(0).CellType = numberCellType1;
            this.sheet_KRCHT_Sheet1.Columns.Get(0).Label = "절점\n번호";
            this.sheet_KRCHT_Sheet1.Columns.Get(0).Width = 40F;
            numberCellType2.DecimalPlaces = 0;
            this.sheet_KRCHT_Sheet1.Columns.Get(1).CellType = numberCellType2;
            this.sheet_KRCHT_Sheet1.Columns.Get(1).Label = "단면거리(m)";
            this.sheet_KRCHT_Sheet1.Columns.Get(1).Width = 40F;
            numberCellType3.DecimalPlaces = 1;
            this.sheet_KRCHT_Sheet1.Columns.Get(2).CellType = numberCellType3;
            this.sheet_KRCHT_Sheet1.Columns.Get(2).Label = "가동보  폭\n(m)";
            this.sheet_KRCHT_Sheet1.Columns.Get(2).Width = 40F;
            numberCellType4.DecimalPlaces = 2;
            this.sheet_KRCHT_Sheet1.Columns.Get(3).CellType = numberCellType4;
            this.sheet_KRCHT_Sheet1.Columns.Get(3).Label = "유량계수";
            this.sheet_KRCHT_Sheet1.Columns.Get(3).Width = 40F;
            numberCellType5.DecimalPlaces = 0;
            this.sheet_KRCHT_Sheet1.Columns.Get(4).CellType = numberCellType5;
            this.sheet_KRCHT_Sheet1.Columns.Get(4).Label = "발전방류";
            this.sheet_KRCHT_Sheet1.Columns.Get(4).Width = 40F;
            numberCellType6.DecimalPlaces = 0;
            this.sheet_KRCHT_Sheet1.Columns.Get(5).CellType = numberCellType6;
            this.sheet_KRCHT_Sheet1.Columns.Get(5).Label = "댐조절변수";
            this.sheet_KRCHT_Sheet1.Columns.Get(5).Width = 50F;
            numberCellType7.DecimalPlaces = 0;
            this.sheet_KRCHT_Sheet1.Columns.Get(6).CellType = numberCellType7;
            this.sheet_KRCHT_Sheet1.Columns.Get(6).Label = "댐수문구조";
            this.sheet_KRCHT_Sheet1.Columns.Get(6).Width = 50F;
            numberCellType8.DecimalPlaces = 2;
            this.sheet_KRCHT_Sheet1.Columns.Get(7).CellType = numberCellType8;
            this.sheet_KRCHT_Sheet1.Columns.Get(7).Label = "고정보월류정(EL.m)";
            this.sheet_KRCHT_Sheet1.Columns.Get(7).Width = 50F;
            numberCellType9.DecimalPlaces = 1;
            this.sheet_KRCHT_Sheet1.Columns.Get(8).CellType = numberCellType9;
            this.sheet_KRCHT_Sheet1.Columns.Get(8).Label = "고정보월류폭(m)";
            this.sheet_KRCHT_Sheet1.Columns.Get(8).Width = 50F;
            numberCellType10.DecimalPlaces = 2;
            this.sheet_KRCHT_Sheet1.Columns.Get(9).CellType = numberCellType10;
            this.sheet_KRCHT_Sheet1.Columns.Get(9).Label = "댐유량계수";
            this.sheet_KRCHT_Sheet1.Columns.Get(9).Width = 50F;
            numberCellType11.DecimalPlaces = 2;
            this.sheet_KRCHT_Sheet1.Columns.Get(10).CellType = numberCellType11;
            this.sheet_KRCHT_Sheet1.Columns.Get(10).Label = "가동보월류정(EL.m)";
            this.sheet_KRCHT_Sheet1.Columns.Get(10).Width = 50F;
            numberCellType12.DecimalPlaces = 2;
            this.sheet_KRCHT_Sheet1.Columns.Get(11).CellType = numberCellType12;
            this.sheet_KRCHT_Sheet1.Columns.Get(11).Label = "수문\n유량계수";
            this.sheet_KRCHT_Sheet1.Columns.Get(11).Width = 55F;
            this.sheet_KRCHT_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_KRCHT_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_KRCHT_Sheet1.DefaultStyle.Locked = false;
            this.sheet_KRCHT_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_KRCHT_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_KRCHT_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_KRCHT_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_KRCHT_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_KRCHT_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sheet_KRCHT_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_KRCHT_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_KRCHT_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_KRCHT_Sheet1.SheetCornerStyle.Locked = false;
            this.sheet_KRCHT_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            // Resetting the reference style back to 'A1' reference style
            this.sheet_KRCHT_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // button_Add
            // 
            this.button_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Add.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Add.Location = new System.Drawing.Point(461, 8);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(75, 23);
            this.button_Add.TabIndex = 9;
            this.button_Add.Text = "추가";
            // 
            // KRCHTForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 201);
            this.Controls.Add(this.numericUpDown);
            this.Controls.Add(this.button_Remove);
            this.Controls.Add(this.sheet_KRCHT);
            this.Controls.Add(this.button_Add);
            this.Name = "KRCHTForm";
            this.Text = "수중보 제원 설정";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_KRCHT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_KRCHT_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
