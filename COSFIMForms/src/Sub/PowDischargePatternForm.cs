/*
 * Builds a dialog for setting stored-dam discharge patterns with two spread grids: a 10-row by
 * 6-column dam settings grid, and a one-row, 25-column pattern grid holding date, duration,
 * discharge type, power discharge, twenty gates and a total. When a river is set, clicking a
 * button cell in the dam grid stores that column in powDamIndex and then calls PatternDataBinding.
 * Cell edits, the pattern-count spinner and the reset button are wired to their handlers in
 * InitializeComponent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using COSFIM.Data;
using COSFIM.Model;
using COSFIM.Shared;
using DRARODOR.COSFIM;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace COSFIM.Forms.Sub
{
    internal partial class PowDischargePatternForm : global::DRARODOR.Forms.BaseForm
    {
        #region 디자이너 영역
        private System.ComponentModel.IContainer components;
        private FarPoint.Win.Spread.SheetView sprDamStock_Sheet1;
        private global::DRARODOR.Component.Sheet sprDamStock;
        private global::DRARODOR.Controls.Default.DefaultButton cmdInit;
        private global::DRARODOR.Controls.Default.DefaultGroupBox DefaultGroupBox1;
        private FarPoint.Win.Spread.SheetView sprDamStockPattern_Sheet1;
        private global::DRARODOR.Component.Sheet sprDamStockPattern;
        private global::COSFIM.Controls.NumericUpDownEx numericUpDown;
        private global::DRARODOR.Controls.Default.DefaultGroupBox DefaultGroupBox2;
        private global::DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
        #endregion

        /// <summary>
        /// Starts null, and sprDamStock_ButtonClicked returns early while it is null.
        /// </summary>
        private River river = null;

        /// <summary>
        /// Holds the column of the dam grid last clicked, and is set just before PatternDataBinding
        /// runs.
        /// </summary>
        private int powDamIndex;
        /// <summary>
        /// Disposes the designer's component container only when disposing explicitly, then lets
        /// the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both sheets load in R1C1 reference style and switch to A1 at the end of their setup. In
        /// the pattern grid, the row is locked and formatted as a whole number, and the first two
        /// columns stay frozen while scrolling. The spinner allows 1 to 500 and starts at 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance12 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType25 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.TipAppearance tipAppearance11 = new FarPoint.Win.Spread.TipAppearance();
            this.sprDamStock_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.sprDamStock = new DRARODOR.Component.Sheet();
            this.cmdInit = new DRARODOR.Controls.Default.DefaultButton();
            this.DefaultGroupBox1 = new DRARODOR.Controls.Default.DefaultGroupBox();
            this.sprDamStockPattern_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.numericUpDown = new COSFIM.Controls.NumericUpDownEx();
            this.DefaultGroupBox2 = new DRARODOR.Controls.Default.DefaultGroupBox();
            this.sprDamStockPattern = new DRARODOR.Component.Sheet();
            this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
            ((System.ComponentModel.ISupportInitialize)(this.sprDamStock_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sprDamStock)).BeginInit();
            this.DefaultGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sprDamStockPattern_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.DefaultGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sprDamStockPattern)).BeginInit();
            this.SuspendLayout();
            // 
            // sprDamStock_Sheet1
            // 
            this.sprDamStock_Sheet1.Reset();
            this.sprDamStock_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sprDamStock_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sprDamStock_Sheet1.ColumnCount = 6;
            this.sprDamStock_Sheet1.RowCount = 10;
            this.sprDamStock_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sprDamStock_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sprDamStock_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sprDamStock_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sprDamStock_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sprDamStock_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sprDamStock_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sprDamStock_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sprDamStock_Sheet1.DefaultStyle.Locked = false;
            this.sprDamStock_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sprDamStock_Sheet1.RowHeader.Cells.Get(0, 0).Value = "도달시간(hr)";
            this.sprDamStock_Sheet1.RowHeader.Cells.Get(1, 0).Value = "댐조절율%,보개시수위m";
            this.sprDamStock_Sheet1.RowHeader.Cells.Get(2, 0).Value = "최대 발전 방류량(㎥/s)";
            this.sprDamStock_Sheet1.RowHeader.Cells.Get(3, 0).Value = "상한 수위(EL. M)";
            this.sprDamStock_Sheet1.RowHeader.Cells.Get(4, 0).Value = "상시 운영 수위(EL. M)";
            this.sprDamStock_Sheet1.RowHeader.Cells.Get(5, 0).Value = "하한 수위(EL. M)";
            this.sprDamStock_Sheet1.RowHeader.Cells.Get(6, 0).Value = "방류 패턴 설정";
            this.sprDamStock_Sheet1.RowHeader.Cells.Get(7, 0).Value = "참조선1";
            this.sprDamStock_Sheet1.RowHeader.Cells.Get(8, 0).Value = "참조선2";
            this.sprDamStock_Sheet1.RowHeader.Cells.Get(9, 0).Value = "참조선3";
            this.sprDamStock_Sheet1.RowHeader.Columns.Default.Resizable = true;
            this.sprDamStock_Sheet1.RowHeader.Columns.Get(0).Width = 65F;
            this.sprDamStock_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sprDamStock_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sprDamStock_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sprDamStock_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sprDamStock_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sprDamStock_Sheet1.Rows.Get(2).Label = "최대 발전 방류량(㎥/s)";
            this.sprDamStock_Sheet1.Rows.Get(2).Locked = false;
            this.sprDamStock_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sprDamStock_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sprDamStock_Sheet1.SheetCornerStyle.Locked = false;
            this.sprDamStock_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sprDamStock_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sprDamStock_CellChanged);
            this.sprDamStock_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // sprDamStock
            // 
            this.sprDamStock.AccessibleDescription = "sprDamStock";
            this.sprDamStock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sprDamStock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sprDamStock.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sprDamStock.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sprDamStock.Location = new System.Drawing.Point(8, 14);
            this.sprDamStock.Name = "sprDamStock";
            this.sprDamStock.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sprDamStock_Sheet1});
            this.sprDamStock.ShowShape = true;
            this.sprDamStock.Size = new System.Drawing.Size(614, 243);
            this.sprDamStock.TabIndex = 50;
            this.sprDamStock.About = "2.5.2007.2005";
            tipAppearance12.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance12.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance12.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sprDamStock.TextTipAppearance = tipAppearance12;
            this.sprDamStock.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sprDamStock.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.sprDamStock_ButtonClicked);
            // 
            // cmdInit
            // 
            this.cmdInit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdInit.Location = new System.Drawing.Point(197, 306);
            this.cmdInit.Name = "cmdInit";
            this.cmdInit.Size = new System.Drawing.Size(75, 23);
            this.cmdInit.TabIndex = 52;
            this.cmdInit.Text = "초기화";
            this.cmdInit.Click += new System.EventHandler(this.cmdInit_Click);
            // 
            // DefaultGroupBox1
            // 
            this.DefaultGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DefaultGroupBox1.Controls.Add(this.sprDamStock);
            this.DefaultGroupBox1.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultGroupBox1.Location = new System.Drawing.Point(7, 8);
            this.DefaultGroupBox1.Name = "DefaultGroupBox1";
            this.DefaultGroupBox1.Size = new System.Drawing.Size(631, 263);
            this.DefaultGroupBox1.TabIndex = 55;
            this.DefaultGroupBox1.TabStop = false;
            this.DefaultGroupBox1.Text = "댐 설정";
            // 
            // sprDamStockPattern_Sheet1
            // 
            this.sprDamStockPattern_Sheet1.Reset();
            this.sprDamStockPattern_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sprDamStockPattern_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sprDamStockPattern_Sheet1.ColumnCount = 25;
            this.sprDamStockPattern_Sheet1.RowCount = 1;
            this.sprDamStockPattern_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sprDamStockPattern_Sheet1.Cells.Get(0, 0).Locked = true;
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "일자";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 1).Note = "방류 지속 시간 입력(hr)";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "지속시간";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 2).Note = "0 이면 유량, 1 이면 개도 설정";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "방류구분";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 3).Note = "사용수량(㎥/s)_어도물량포함";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "발전방류";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 4).Note = "수량(㎥/s) 입력시 여수로 총량 입력, 개도 입력시는 m 단위 입력";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "수문1";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "수문2";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "수문3";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "수문4";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "수문5";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "수문6";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 10).Value = "수문7";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 11).Value = "수문8";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 12).Value = "수문9";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 13).Value = "수문10";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 14).Value = "수문11";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 15).Value = "수문12";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 16).Value = "수문13";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 17).Value = "수문14";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 18).Value = "수문15";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 19).Value = "수문16";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 20).Value = "수문17";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 21).Value = "수문18";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 22).Value = "수문19";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 23).Value = "수문20";
            this.sprDamStockPattern_Sheet1.ColumnHeader.Cells.Get(0, 24).Value = "총방류량";
            this.sprDamStockPattern_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sprDamStockPattern_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sprDamStockPattern_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sprDamStockPattern_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sprDamStockPattern_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sprDamStockPattern_Sheet1.Columns.Get(0).Label = "일자";
            this.sprDamStockPattern_Sheet1.Columns.Get(0).Locked = true;
            this.sprDamStockPattern_Sheet1.Columns.Get(0).Width = 120F;
            this.sprDamStockPattern_Sheet1.Columns.Get(1).Label = "지속시간";
            this.sprDamStockPattern_Sheet1.Columns.Get(1).Width = 76F;
            this.sprDamStockPattern_Sheet1.Columns.Get(2).Label = "방류구분";
            this.sprDamStockPattern_Sheet1.Columns.Get(2).Width = 66F;
            this.sprDamStockPattern_Sheet1.Columns.Get(3).Label = "발전방류";
            this.sprDamStockPattern_Sheet1.Columns.Get(3).Width = 66F;
            this.sprDamStockPattern_Sheet1.Columns.Get(4).Label = "수문1";
            this.sprDamStockPattern_Sheet1.Columns.Get(4).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(5).Label = "수문2";
            this.sprDamStockPattern_Sheet1.Columns.Get(5).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(6).Label = "수문3";
            this.sprDamStockPattern_Sheet1.Columns.Get(6).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(7).Label = "수문4";
            this.sprDamStockPattern_Sheet1.Columns.Get(7).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(8).Label = "수문5";
            this.sprDamStockPattern_Sheet1.Columns.Get(8).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(9).Label = "수문6";
            this.sprDamStockPattern_Sheet1.Columns.Get(9).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(10).Label = "수문7";
            this.sprDamStockPattern_Sheet1.Columns.Get(10).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(11).Label = "수문8";
            this.sprDamStockPattern_Sheet1.Columns.Get(11).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(12).Label = "수문9";
            this.sprDamStockPattern_Sheet1.Columns.Get(12).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(13).Label = "수문10";
            this.sprDamStockPattern_Sheet1.Columns.Get(13).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(14).Label = "수문11";
            this.sprDamStockPattern_Sheet1.Columns.Get(14).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(15).Label = "수문12";
            this.sprDamStockPattern_Sheet1.Columns.Get(15).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(16).Label = "수문13";
            this.sprDamStockPattern_Sheet1.Columns.Get(16).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(17).Label = "수문14";
            this.sprDamStockPattern_Sheet1.Columns.Get(17).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(18).Label = "수문15";
            this.sprDamStockPattern_Sheet1.Columns.Get(18).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(19).Label = "수문16";
            this.sprDamStockPattern_Sheet1.Columns.Get(19).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(20).Label = "수문17";
            this.sprDamStockPattern_Sheet1.Columns.Get(20).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(21).Label = "수문18";
            this.sprDamStockPattern_Sheet1.Columns.Get(21).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(22).Label = "수문19";
            this.sprDamStockPattern_Sheet1.Columns.Get(22).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(23).Label = "수문20";
            this.sprDamStockPattern_Sheet1.Columns.Get(23).Width = 67F;
            this.sprDamStockPattern_Sheet1.Columns.Get(24).Label = "총방류량";
            this.sprDamStockPattern_Sheet1.Columns.Get(24).Locked = true;
            this.sprDamStockPattern_Sheet1.Columns.Get(24).Width = 90F;
            this.sprDamStockPattern_Sheet1.FrozenColumnCount = 2;
            this.sprDamStockPattern_Sheet1.Columns[0].ForeColor = Color.White;
            this.sprDamStockPattern_Sheet1.Columns[0].BackColor = Color.DimGray;

            this.sprDamStockPattern_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sprDamStockPattern_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sprDamStockPattern_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sprDamStockPattern_Sheet1.DefaultStyle.Locked = false;
            this.sprDamStockPattern_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sprDamStockPattern_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sprDamStockPattern_Sheet1.RowHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sprDamStockPattern_Sheet1.RowHeader.Cells.Get(0, 0).Value = "1";
            this.sprDamStockPattern_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sprDamStockPattern_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sprDamStockPattern_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sprDamStockPattern_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sprDamStockPattern_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sprDamStockPattern_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            numberCellType25.DecimalPlaces = 0;
            this.sprDamStockPattern_Sheet1.Rows.Get(0).CellType = numberCellType25;
            this.sprDamStockPattern_Sheet1.Rows.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sprDamStockPattern_Sheet1.Rows.Get(0).Locked = true;
            this.sprDamStockPattern_Sheet1.Rows.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sprDamStockPattern_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sprDamStockPattern_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sprDamStockPattern_Sheet1.SheetCornerStyle.Locked = false;
            this.sprDamStockPattern_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sprDamStockPattern_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sprDamStockPattern_CellChanged);
            this.sprDamStockPattern_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new System.Drawing.Point(87, 307);
            this.numericUpDown.Maximum = new decimal(new int[] {
												 500,
												 0,
												 0,
												 0});
            this.numericUpDown.Minimum = new decimal(new int[] {
												 1,
												 0,
												 0,
												 0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(104, 21);
            this.numericUpDown.TabIndex = 26;
            this.numericUpDown.Value = new decimal(new int[] {
												  2,
												  0,
												  0,
												  0});
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // DefaultGroupBox2
            // 
            this.DefaultGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DefaultGroupBox2.Controls.Add(this.sprDamStockPattern);
            this.DefaultGroupBox2.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultGroupBox2.Location = new System.Drawing.Point(7, 285);
            this.DefaultGroupBox2.Name = "DefaultGroupBox2";
            this.DefaultGroupBox2.Size = new System.Drawing.Size(631, 210);
            this.DefaultGroupBox2.TabIndex = 56;
            this.DefaultGroupBox2.TabStop = false;
            this.DefaultGroupBox2.Text = "방류 패턴 설정";
            // 
            // sprDamStockPattern
            // 
            this.sprDamStockPattern.AccessibleDescription = "sprDamStockPattern, Sheet1, Row 0, Column 0, ";
            this.sprDamStockPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sprDamStockPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sprDamStockPattern.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sprDamStockPattern.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sprDamStockPattern.Location = new System.Drawing.Point(8, 50);
            this.sprDamStockPattern.Name = "sprDamStockPattern";
            this.sprDamStockPattern.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sprDamStockPattern_Sheet1});
            this.sprDamStockPattern.ShowShape = true;
            this.sprDamStockPattern.Size = new System.Drawing.Size(614, 140);
            this.sprDamStockPattern.TabIndex = 0;
            this.sprDamStockPattern.About = "2.5.2007.2005";
            tipAppearance11.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance11.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance11.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sprDamStockPattern.TextTipAppearance = tipAppearance11;
            this.sprDamStockPattern.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // DefaultLabel1
            // 
            this.DefaultLabel1.AutoSize = true;
            this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel1.Location = new System.Drawing.Point(16, 310);
            this.DefaultLabel1.Name = "DefaultLabel1";
            this.DefaultLabel1.Size = new System.Drawing.Size(65, 12);
            this.DefaultLabel1.TabIndex = 53;
            this.DefaultLabel1.Text = "패턴 개수 :";
            // 
            // PowDischargePatternForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 500);
            this.Controls.Add(this.DefaultGroupBox1);
            this.Controls.Add(this.DefaultLabel1);
            this.Controls.Add(this.numericUpDown);
            this.Controls.Add(this.cmdInit);
            this.Controls.Add(this.DefaultGroupBox2);
            this.Name = "PowDischargePatternForm";
            this.Text = "저류 댐 방류 패턴 설정";
            ((System.ComponentModel.ISupportInitialize)(this.sprDamStock_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sprDamStock)).EndInit();
            this.DefaultGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sprDamStockPattern_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.DefaultGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sprDamStockPattern)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public PowDischargePatternForm()
        {
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                // Widens the row header to 150 so the long row labels fit; this runs after
                // InitializeComponent, which sets it to 65.
                this.sprDamStock.ActiveSheet.RowHeader.Columns[0].Width = 150F;
            }
            catch (Exception ex)
            {
                // A failure here is only traced, so the form can still open with the designer
                // defaults.
                TraceWriter(ex);
            }
        }

        #region 저류댐 관련 이벤트
        private void sprDamStock_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            try
            {
                // Until a river is set there is no dam data to bind, so a click leaves the pattern
                // group hidden and the form size unchanged.
                if (river == null)
                    return;

                // The pattern group is shown and the form grown to 780 high only after a dam is
                // chosen, so its pattern grid appears once there is a dam to edit.
                this.DefaultGroupBox2.Visible = true;
                this.Size = new Size(this.Size.Width, 780);

                // The clicked column picks the dam, so sprDamStock's columns must stay in the same
                // order as the dams PatternDataBinding reads by this index.
                powDamIndex = e.Column;
                PatternDataBinding();
            }
            catch (Exception ex)
            {
                // If PatternDataBinding throws, the pattern group stays shown and powDamIndex
                // keeps the new column, because the steps above are not undone.
                TraceWriter(ex);
            }
        }
        #endregion
    }
}
