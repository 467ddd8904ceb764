using System;
using System.Collections.Generic;
using DRARODOR.Component;
using DRARODOR.Controls;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using COSFIM.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread.Model;

namespace COSFIM.Controls
{
    partial class RainForecast : BaseControl
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal DRARODOR.Controls.Default.DefaultButton button_RDAPS;
        private ToolTip toolTip;
        private DRARODOR.Controls.Default.DefaultCheckBox checkBox_IsFix;
        private Sheet sheet;
        private SheetView sheet_Sheet1;
        private ImageList imageList;
        private NumericUpDownEx numericUpDown;
        private Button button_Remove;
        private ComboBox comboBox_rainfore;
        private Label label_kppm;

        private ForecastRainfallCollection data;

        private PatternComboCellType cellType;

        private COSFIM.Provider.BaseProvider connector;
        private string dbCode;
        private DRARODOR.Data.SimpleDateTime endDate;
        private int lastSelRow;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer 생성 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType4 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RainForecast));
            this.button_RDAPS = new DRARODOR.Controls.Default.DefaultButton();
            this.checkBox_IsFix = new DRARODOR.Controls.Default.DefaultCheckBox();
            this.sheet = new DRARODOR.Component.Sheet();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.numericUpDown = new COSFIM.Controls.NumericUpDownEx();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.comboBox_rainfore = new System.Windows.Forms.ComboBox();
            this.button_Remove = new System.Windows.Forms.Button();
            this.label_kppm = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // button_RDAPS
            // 
            this.button_RDAPS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_RDAPS.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_RDAPS.Location = new System.Drawing.Point(1, 298);
            this.button_RDAPS.Margin = new System.Windows.Forms.Padding(4);
            this.button_RDAPS.Name = "button_RDAPS";
            this.button_RDAPS.Size = new System.Drawing.Size(137, 34);
            this.button_RDAPS.TabIndex = 42;
            this.button_RDAPS.Text = "강우예측 연계";
            this.toolTip.SetToolTip(this.button_RDAPS, "기상청KMA_동네예보 및 K-water_KPPM 자료를 연계 합니다.");
            this.button_RDAPS.Click += new System.EventHandler(this.button_RDAPS_Click);
            // 
            // checkBox_IsFix
            // 
            this.checkBox_IsFix.ForeColor = System.Drawing.Color.Sienna;
            this.checkBox_IsFix.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_IsFix.Location = new System.Drawing.Point(190, 4);
            this.checkBox_IsFix.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_IsFix.Name = "checkBox_IsFix";
            this.checkBox_IsFix.Size = new System.Drawing.Size(187, 36);
            this.checkBox_IsFix.TabIndex = 41;
            this.checkBox_IsFix.Text = "예측강우 시점고정";
            this.checkBox_IsFix.CheckedChanged += new System.EventHandler(this.checkBox_IsFix_CheckedChanged);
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
            this.sheet.Location = new System.Drawing.Point(1, 46);
            this.sheet.Margin = new System.Windows.Forms.Padding(4);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.ShowShape = true;
            this.sheet.Size = new System.Drawing.Size(784, 238);
            this.sheet.TabIndex = 39;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = tipAppearance1;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.sheet.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sheet_CellClick);
            // 
            // sheet_Sheet1
            // 
            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Sheet1.ColumnCount = 4;
            this.sheet_Sheet1.RowCount = 0;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "강우량";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "강우 지속 시간";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "강우 패턴";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "강우 시점 변경";
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            numberCellType1.DecimalPlaces = 2;
            this.sheet_Sheet1.Columns.Get(0).CellType = numberCellType1;
            this.sheet_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(0).Label = "강우량";
            this.sheet_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(0).Width = 90F;
            numberCellType2.DecimalPlaces = 2;
            this.sheet_Sheet1.Columns.Get(1).CellType = numberCellType2;
            this.sheet_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(1).Label = "강우 지속 시간";
            this.sheet_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(1).Width = 100F;
            comboBoxCellType1.ButtonAlign = FarPoint.Win.ButtonAlign.Left;
            comboBoxCellType1.Items = new string[] {
        "Increment",
        "Decrement",
        "In/Decrement",
        "Rectangular",
        "De/Increment",
        "Uniformly Increment",
        "Uniformly Decrement",
        "Huff Method"};
            this.sheet_Sheet1.Columns.Get(2).CellType = comboBoxCellType1;
            this.sheet_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(2).Label = "강우 패턴";
            this.sheet_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(2).Width = 150F;
            dateTimeCellType4.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType4.Calendar")));
            dateTimeCellType4.DateDefault = new System.DateTime(2006, 12, 18, 11, 15, 8, 0);
            dateTimeCellType4.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
            dateTimeCellType4.SpinButton = true;
            dateTimeCellType4.TimeDefault = new System.DateTime(2006, 12, 18, 11, 15, 8, 0);
            dateTimeCellType4.UserDefinedFormat = "yyyy/MM/dd HH:mm";
            this.sheet_Sheet1.Columns.Get(3).CellType = dateTimeCellType4;
            this.sheet_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(3).Label = "강우 시점 변경";
            this.sheet_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(3).Width = 150F;
            this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_Sheet1.LockBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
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
            this.sheet.SetActiveViewport(1, 0);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "icon01.gif");
            this.imageList.Images.SetKeyName(1, "icon02.gif");
            this.imageList.Images.SetKeyName(2, "icon03.gif");
            this.imageList.Images.SetKeyName(3, "icon04.gif");
            this.imageList.Images.SetKeyName(4, "icon05.gif");
            this.imageList.Images.SetKeyName(5, "icon06.gif");
            this.imageList.Images.SetKeyName(6, "icon07.gif");
            this.imageList.Images.SetKeyName(7, "icon08.gif");
            this.imageList.Images.SetKeyName(8, "icon09.gif");
            this.imageList.Images.SetKeyName(9, "icon10.gif");
            this.imageList.Images.SetKeyName(10, "icon11.gif");
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new System.Drawing.Point(3, 8);
            this.numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown.Maximum = new decimal(new int[] {
            720,
            0,
            0,
            0});
            this.numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(171, 28);
            this.numericUpDown.TabIndex = 40;
            this.numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 100;
            // 
            // comboBox_rainfore
            // 
            this.comboBox_rainfore.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.comboBox_rainfore.FormattingEnabled = true;
            this.comboBox_rainfore.Items.AddRange(new object[] {
            "최대(75%ile/Max)_KMA",
            "평균(유역평균)_KMA",
            "최소(25%ile)_KMA",
            "KPPM평균_K-water",
            "KPPM01_K-water",
            "KPPM02_K-water",
            "KPPM03_K-water",
            "KPPM04_K-water",
            "KPPM05_K-water",
            "KPPM06_K-water",
            "KPPM07_K-water",
            "KPPM08_K-water",
            "KPPM09_K-water",
            "KPPM10_K-water"});
            this.comboBox_rainfore.Location = new System.Drawing.Point(147, 302);
            this.comboBox_rainfore.Name = "comboBox_rainfore";
            this.comboBox_rainfore.Size = new System.Drawing.Size(230, 26);
            this.comboBox_rainfore.TabIndex = 44;
            this.comboBox_rainfore.Text = "최대(75%ile/Max)_KMA";
            this.toolTip.SetToolTip(this.comboBox_rainfore, "기상청KMA_동네예보 및 K-water_KPPM 자료를 연계 합니다.");
            this.comboBox_rainfore.SelectedIndexChanged += new System.EventHandler(this.comboBox_rainfore_SelectedIndexChanged);
            // 
            // button_Remove
            // 
            this.button_Remove.Location = new System.Drawing.Point(677, 4);
            this.button_Remove.Margin = new System.Windows.Forms.Padding(4);
            this.button_Remove.Name = "button_Remove";
            this.button_Remove.Size = new System.Drawing.Size(107, 34);
            this.button_Remove.TabIndex = 43;
            this.button_Remove.Text = "제거";
            this.button_Remove.UseVisualStyleBackColor = true;
            this.button_Remove.Click += new System.EventHandler(this.button_Remove_Click);
            // 
            // label_kppm
            // 
            this.label_kppm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_kppm.AutoSize = true;
            this.label_kppm.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_kppm.Location = new System.Drawing.Point(407, 304);
            this.label_kppm.Name = "label_kppm";
            this.label_kppm.Size = new System.Drawing.Size(98, 22);
            this.label_kppm.TabIndex = 45;
            this.label_kppm.Text = "예측일시";
            // 
            // RainForecast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_kppm);
            this.Controls.Add(this.comboBox_rainfore);
            this.Controls.Add(this.button_Remove);
            this.Controls.Add(this.button_RDAPS);
            this.Controls.Add(this.checkBox_IsFix);
            this.Controls.Add(this.sheet);
            this.Controls.Add(this.numericUpDown);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "RainForecast";
            this.Size = new System.Drawing.Size(789, 336);
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
