/*
 * Edits one discharge-pattern record of type COSFIM.Data.Technical: a target water level, a time
 * value, and a list of paired water-use volumes and durations shown as columns of a two-row sheet.
 * Assigning a data object through the indexer caches item 0 in the technical field and calls
 * DataBinding, which pushes the record's values into the controls and rebuilds the sheet columns.
 * Each editor's change handler writes straight back into that cached record, and the count spinner
 * resizes the list and rebuilds the sheet. Setting DamName afterwards looks the dam up in a spec
 * file and shows its three reference levels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win;
using DRARODOR.Controls.Default;
using DRARODOR.Component;
using COSFIM.Data;
using COSFIM.IO.SPEC;

namespace COSFIM.Controls.DischargePattern
{
	internal class Technical : DecisionTime
	{

		#region - VS Form Designer

		#region - InitializeComponent

		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and the null check in Dispose
		/// is what keeps disposal from failing.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region - Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent() {
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            this.textBox_WaterLevel = new COSFIM.Controls.BlockNumberEditor();
            this.DefaultLabel3 = new DRARODOR.Controls.Default.DefaultLabel();
            this.numericUpDown = new NumericUpDownEx();
            this.DefaultGroupBox1 = new DRARODOR.Controls.Default.DefaultGroupBox();
            this.sheet = new DRARODOR.Component.Sheet();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label_2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.label_3 = new DRARODOR.Controls.Default.DefaultLabel();
            this.label_1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.label_4 = new DRARODOR.Controls.Default.DefaultLabel();
            this.label_5 = new DRARODOR.Controls.Default.DefaultLabel();
            this.label_Title = new DRARODOR.Controls.Default.DefaultLabel();
            this.label_8 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel4 = new DRARODOR.Controls.Default.DefaultLabel();
            this.label_PlanFloodWaterLevel = new DRARODOR.Controls.Default.DefaultLabel();
            this.label_AlwaysMaxWaterLevel = new DRARODOR.Controls.Default.DefaultLabel();
            this.label_FloodLimitWaterLevel = new DRARODOR.Controls.Default.DefaultLabel();
            this.defaultLabel5 = new DRARODOR.Controls.Default.DefaultLabel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.DefaultGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // DefaultLabel1
            // 
            this.DefaultLabel1.Location = new System.Drawing.Point(280, 56);
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(376, 52);
            this.textBox.Size = new System.Drawing.Size(64, 21);
            this.textBox.ValueChanged += new System.EventHandler(this.textBox_ValueChanged);
            // 
            // DefaultLabel2
            // 
            this.DefaultLabel2.Location = new System.Drawing.Point(446, 56);
            // 
            // textBox_WaterLevel
            // 
            this.textBox_WaterLevel.Location = new System.Drawing.Point(376, 25);
            this.textBox_WaterLevel.Name = "textBox_WaterLevel";
            this.textBox_WaterLevel.Size = new System.Drawing.Size(64, 21);
            this.textBox_WaterLevel.TabIndex = 26;
            this.textBox_WaterLevel.Text = "0";
            this.textBox_WaterLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_WaterLevel.Value = 0;
            this.textBox_WaterLevel.ValueChanged += new System.EventHandler(this.textBox_WaterLevel_ValueChanged);
            // 
            // DefaultLabel3
            // 
            this.DefaultLabel3.AutoSize = true;
            this.DefaultLabel3.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel3.Location = new System.Drawing.Point(280, 32);
            this.DefaultLabel3.Name = "DefaultLabel3";
            this.DefaultLabel3.Size = new System.Drawing.Size(65, 12);
            this.DefaultLabel3.TabIndex = 25;
            this.DefaultLabel3.Text = "목 표 수 위";
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new System.Drawing.Point(376, 78);
            this.numericUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(64, 21);
            this.numericUpDown.TabIndex = 24;
            this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // DefaultGroupBox1
            // 
            this.DefaultGroupBox1.Controls.Add(this.sheet);
            this.DefaultGroupBox1.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultGroupBox1.Location = new System.Drawing.Point(8, 104);
            this.DefaultGroupBox1.Name = "DefaultGroupBox1";
            this.DefaultGroupBox1.Size = new System.Drawing.Size(480, 88);
            this.DefaultGroupBox1.TabIndex = 23;
            this.DefaultGroupBox1.TabStop = false;
            this.DefaultGroupBox1.Text = "지속시간 동안의 방류량 변동";
            // 
            // sheet
            // 
            this.sheet.About = "2.5.2007.2005";
            this.sheet.AccessibleDescription = "sheet, Sheet1, Row 0, Column 0, ";
            this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
            this.sheet.Location = new System.Drawing.Point(8, 16);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.Size = new System.Drawing.Size(464, 64);
            this.sheet.TabIndex = 0;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = tipAppearance1;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;

            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Sheet1.ColumnCount = 0;
            this.sheet_Sheet1.RowCount = 2;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_Sheet1.RowHeader.Cells.Get(0, 0).Value = "사용수량";
            this.sheet_Sheet1.RowHeader.Cells.Get(1, 0).Value = "지속시간";
            this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_Sheet1.RowHeader.Columns.Get(0).Width = 60F;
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
            this.sheet.SetActiveViewport(0, 1);
            // 
            // label_2
            // 
            this.label_2.AutoSize = true;
            this.label_2.ForeColor = System.Drawing.Color.Sienna;
            this.label_2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_2.Location = new System.Drawing.Point(11, 56);
            this.label_2.Name = "label_2";
            this.label_2.Size = new System.Drawing.Size(81, 12);
            this.label_2.TabIndex = 13;
            this.label_2.Text = "상 시 만 수 위";
            // 
            // label_3
            // 
            this.label_3.AutoSize = true;
            this.label_3.ForeColor = System.Drawing.Color.Sienna;
            this.label_3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_3.Location = new System.Drawing.Point(11, 80);
            this.label_3.Name = "label_3";
            this.label_3.Size = new System.Drawing.Size(97, 12);
            this.label_3.TabIndex = 14;
            this.label_3.Text = "홍수기 제한 수위";
            // 
            // label_1
            // 
            this.label_1.AutoSize = true;
            this.label_1.ForeColor = System.Drawing.Color.Sienna;
            this.label_1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_1.Location = new System.Drawing.Point(11, 32);
            this.label_1.Name = "label_1";
            this.label_1.Size = new System.Drawing.Size(81, 12);
            this.label_1.TabIndex = 12;
            this.label_1.Text = "계 획 홍 수 위";
            // 
            // label_4
            // 
            this.label_4.AutoSize = true;
            this.label_4.ForeColor = System.Drawing.Color.Sienna;
            this.label_4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_4.Location = new System.Drawing.Point(210, 32);
            this.label_4.Name = "label_4";
            this.label_4.Size = new System.Drawing.Size(35, 12);
            this.label_4.TabIndex = 19;
            this.label_4.Text = "EL.m";
            this.label_4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label_5
            // 
            this.label_5.AutoSize = true;
            this.label_5.ForeColor = System.Drawing.Color.Sienna;
            this.label_5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_5.Location = new System.Drawing.Point(210, 56);
            this.label_5.Name = "label_5";
            this.label_5.Size = new System.Drawing.Size(35, 12);
            this.label_5.TabIndex = 18;
            this.label_5.Text = "EL.m";
            this.label_5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.BackColor = System.Drawing.Color.Silver;
            this.label_Title.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.label_Title.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Title.Location = new System.Drawing.Point(11, 10);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(186, 12);
            this.label_Title.TabIndex = 15;
            this.label_Title.Text = "Keeping Target Water Level";
            // 
            // label_8
            // 
            this.label_8.AutoSize = true;
            this.label_8.ForeColor = System.Drawing.Color.Sienna;
            this.label_8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_8.Location = new System.Drawing.Point(280, 80);
            this.label_8.Name = "label_8";
            this.label_8.Size = new System.Drawing.Size(81, 12);
            this.label_8.TabIndex = 17;
            this.label_8.Text = "변 동 량 갯 수";
            this.label_8.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // DefaultLabel4
            // 
            this.DefaultLabel4.AutoSize = true;
            this.DefaultLabel4.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DefaultLabel4.Location = new System.Drawing.Point(210, 80);
            this.DefaultLabel4.Name = "DefaultLabel4";
            this.DefaultLabel4.Size = new System.Drawing.Size(35, 12);
            this.DefaultLabel4.TabIndex = 22;
            this.DefaultLabel4.Text = "EL.m";
            this.DefaultLabel4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label_PlanFloodWaterLevel
            // 
            this.label_PlanFloodWaterLevel.AutoSize = true;
            this.label_PlanFloodWaterLevel.ForeColor = System.Drawing.Color.Sienna;
            this.label_PlanFloodWaterLevel.Location = new System.Drawing.Point(118, 32);
            this.label_PlanFloodWaterLevel.Name = "label_PlanFloodWaterLevel";
            this.label_PlanFloodWaterLevel.Size = new System.Drawing.Size(38, 12);
            this.label_PlanFloodWaterLevel.TabIndex = 27;
            this.label_PlanFloodWaterLevel.Text = "label1";
            this.label_PlanFloodWaterLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_AlwaysMaxWaterLevel
            // 
            this.label_AlwaysMaxWaterLevel.AutoSize = true;
            this.label_AlwaysMaxWaterLevel.ForeColor = System.Drawing.Color.Sienna;
            this.label_AlwaysMaxWaterLevel.Location = new System.Drawing.Point(118, 56);
            this.label_AlwaysMaxWaterLevel.Name = "label_AlwaysMaxWaterLevel";
            this.label_AlwaysMaxWaterLevel.Size = new System.Drawing.Size(38, 12);
            this.label_AlwaysMaxWaterLevel.TabIndex = 27;
            this.label_AlwaysMaxWaterLevel.Text = "label1";
            this.label_AlwaysMaxWaterLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_FloodLimitWaterLevel
            // 
            this.label_FloodLimitWaterLevel.AutoSize = true;
            this.label_FloodLimitWaterLevel.ForeColor = System.Drawing.Color.Sienna;
            this.label_FloodLimitWaterLevel.Location = new System.Drawing.Point(118, 80);
            this.label_FloodLimitWaterLevel.Name = "label_FloodLimitWaterLevel";
            this.label_FloodLimitWaterLevel.Size = new System.Drawing.Size(38, 12);
            this.label_FloodLimitWaterLevel.TabIndex = 27;
            this.label_FloodLimitWaterLevel.Text = "label1";
            this.label_FloodLimitWaterLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // defaultLabel5
            // 
            this.defaultLabel5.AutoSize = true;
            this.defaultLabel5.ForeColor = System.Drawing.Color.Sienna;
            this.defaultLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.defaultLabel5.Location = new System.Drawing.Point(446, 32);
            this.defaultLabel5.Name = "defaultLabel5";
            this.defaultLabel5.Size = new System.Drawing.Size(35, 12);
            this.defaultLabel5.TabIndex = 28;
            this.defaultLabel5.Text = "EL.m";
            this.defaultLabel5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Technical
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.defaultLabel5);
            this.Controls.Add(this.label_FloodLimitWaterLevel);
            this.Controls.Add(this.label_AlwaysMaxWaterLevel);
            this.Controls.Add(this.label_PlanFloodWaterLevel);
            this.Controls.Add(this.textBox_WaterLevel);
            this.Controls.Add(this.DefaultLabel3);
            this.Controls.Add(this.numericUpDown);
            this.Controls.Add(this.DefaultGroupBox1);
            this.Controls.Add(this.label_2);
            this.Controls.Add(this.label_3);
            this.Controls.Add(this.label_1);
            this.Controls.Add(this.label_4);
            this.Controls.Add(this.label_5);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.label_8);
            this.Controls.Add(this.DefaultLabel4);
            this.Name = "Technical";
            this.Size = new System.Drawing.Size(496, 200);
            this.Controls.SetChildIndex(this.DefaultLabel4, 0);
            this.Controls.SetChildIndex(this.label_8, 0);
            this.Controls.SetChildIndex(this.label_Title, 0);
            this.Controls.SetChildIndex(this.label_5, 0);
            this.Controls.SetChildIndex(this.label_4, 0);
            this.Controls.SetChildIndex(this.label_1, 0);
            this.Controls.SetChildIndex(this.label_3, 0);
            this.Controls.SetChildIndex(this.label_2, 0);
            this.Controls.SetChildIndex(this.DefaultGroupBox1, 0);
            this.Controls.SetChildIndex(this.DefaultLabel2, 0);
            this.Controls.SetChildIndex(this.numericUpDown, 0);
            this.Controls.SetChildIndex(this.DefaultLabel1, 0);
            this.Controls.SetChildIndex(this.textBox, 0);
            this.Controls.SetChildIndex(this.DefaultLabel3, 0);
            this.Controls.SetChildIndex(this.textBox_WaterLevel, 0);
            this.Controls.SetChildIndex(this.label_PlanFloodWaterLevel, 0);
            this.Controls.SetChildIndex(this.label_AlwaysMaxWaterLevel, 0);
            this.Controls.SetChildIndex(this.label_FloodLimitWaterLevel, 0);
            this.Controls.SetChildIndex(this.defaultLabel5, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.DefaultGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

		#endregion  // InitializeComponent

		#endregion  // VS Form Designer
        private BlockNumberEditor textBox_WaterLevel;
        private DefaultLabel DefaultLabel3;
        private NumericUpDownEx numericUpDown;
        private DefaultGroupBox DefaultGroupBox1;
        private Sheet sheet;
		private DefaultLabel label_2;
		private DefaultLabel label_3;
        private DefaultLabel label_1;
		private DefaultLabel label_4;
		private DefaultLabel label_5;
        private DefaultLabel label_Title;
        private DefaultLabel label_8;
        private DefaultLabel DefaultLabel4;
        private FarPoint.Win.Spread.SheetView sheet_Sheet1;
        private DefaultLabel label_PlanFloodWaterLevel;
        private DefaultLabel label_AlwaysMaxWaterLevel;
        private DefaultLabel label_FloodLimitWaterLevel;
        private DefaultLabel defaultLabel5;
        /// <summary>
        /// Typed copy of item 0, which stays null until the indexer setter runs; the value handlers
        /// return early while it is null.
        /// </summary>
        private COSFIM.Data.Technical technical;

        public Technical()
        {
            InitializeComponent();

            // 기본 설정 값
            this.label_FloodLimitWaterLevel.AutoSize = false;
            // The designer turns AutoSize on, which shrinks each label to its text so MiddleRight
            // alignment has no effect; turning it off keeps the designer width so the formatted
            // levels line up on the right.
            this.label_PlanFloodWaterLevel.AutoSize = false;
            this.label_AlwaysMaxWaterLevel.AutoSize = false;
        }
        /// <summary>
        /// 컨트롤의 타이틀을 가져오거나 설정합니다.
        /// </summary>
        [Description("컨트롤의 타이틀을 가져오거나 설정합니다.")]
        public string Title
        {
            get { return label_Title.Text; }
            set { label_Title.Text = value; }
        }
        public string DamName
        {
            set
            {
                // Setting the name before a record is assigned is ignored and is not applied
                // later, so it must follow the indexer assignment.
                if (this.technical == null) return;
                DamSPECReader reader = new DamSPECReader("C:\\COSFIM\\GUI\\DAM.SPEC");
                try
                {
                    // An ArgumentException from this lookup leaves the record and labels
                    // unchanged, because the catch returns before anything is written.
                    DamSPECData specData = reader[value];
                    this.technical.PlanFloodWaterLevel = specData.PlanFlood;
                    this.technical.AlwaysMaxWaterLevel = specData.AlwaysMax;
                    this.technical.FloodLimitWaterLevel = specData.FloodLimit;
                }
                catch (ArgumentException) { return; }

                // Two decimals are always shown, so a level of 198.5 displays as 198.50.
                this.label_PlanFloodWaterLevel.Text = this.technical.PlanFloodWaterLevel.ToString("0.00");
                this.label_AlwaysMaxWaterLevel.Text = this.technical.AlwaysMaxWaterLevel.ToString("0.00");
                this.label_FloodLimitWaterLevel.Text = this.technical.FloodLimitWaterLevel.ToString("0.00");
            }
        }
        // DataBinding
        private void DataBinding()
        {
            this.textBox.Value = this.technical.Time;
            this.textBox_WaterLevel.Value = this.technical.WaterLevel;
            this.numericUpDown.Text = this.technical.ValueLength.ToString();
            // Dropping to zero columns first discards the old columns' labels, widths and values,
            // so the loop rebuilds every column from the record; for example, ValueLength 3 gives
            // columns labeled 1, 2 and 3.
            this.sheet.ActiveSheet.ColumnCount = 0;
            this.sheet.ActiveSheet.ColumnCount = this.technical.ValueLength;
            FarPoint.Win.Spread.CellType.NumberCellType type = Sheet.NumberCellType(0);
            for (int i = 0; i < this.sheet.ActiveSheet.ColumnCount; i++)
            {
                this.sheet.ActiveSheet.Columns[i].Label = (i + 1).ToString();
                this.sheet.ActiveSheet.Columns[i].Width = 40;
                this.sheet.ActiveSheet.Columns[i].CellType = type;
                // Row 0 takes the water-use volume and row 1 the duration of the same list entry,
                // so Value must hold at least ValueLength entries.
                UseWaterVolumeContinuanceTime value = this.technical.Value[i];
                this.sheet.ActiveSheet.Cells[0, i].Value = value.UseWaterValume;
                this.sheet.ActiveSheet.Cells[1, i].Value = value.ContinuanceTime;

            }
            foreach (FarPoint.Win.Spread.Column col in this.sheet.ActiveSheet.Columns)
            {
                col.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                col.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            }
        }
        /// <summary>
        /// 시트의 셀에 바인딩 된 데이터가 수정될 경우 실행됩니다.
        /// </summary>
        /// <param name="sender">이벤트가 발생시킨 객체</param>
        /// <param name="e">이벤트 정보</param>
        private void sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            // 인스턴스가 초기화 되지 않았을 경우
            if (this[0] == null) return;
            // 행 헤더 또는 열 헤더일 경우
            if (e.Row == -1 || e.Column == -1) return;
            // 데이터 값을 변경
            this.technical.Value[e.Column] = new UseWaterVolumeContinuanceTime(Convert.ToDouble(this.sheet.ActiveSheet.Cells[0, e.Column].Value),
                                                                                Convert.ToDouble(this.sheet.ActiveSheet.Cells[1, e.Column].Value));
        }
        /// <summary>
        /// numericUpDown 가 변함에 따라 실행됩니다.
        /// NumericUpDown 의 값에 따라서 column 수를 동적으로 변경합니다.
        /// </summary>
        /// <param name="sender">이벤트가 발생시킨 객체</param>
        /// <param name="e">이벤트 정보</param>
        private void numericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            // Before any record is assigned, this[0] is null, so spinner changes made during setup
            // touch no data.
            if (this[0] == null) return;
            // The decimal spinner value is cast to int, and the designer Maximum of 10 caps the
            // column count; rebinding then redraws the sheet at the new length.
            this.technical.ValueLength = (int)numericUpDown.Value;
            this.DataBinding();
        }
        /// <summary>
        /// WaterLevel 의 텍스트가 변경됐을 때 실행됩니다.
        /// </summary>
        /// <param name="sender">이벤트가 발생시킨 객체</param>
        /// <param name="e">이벤트 정보</param>
        private void textBox_WaterLevel_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.technical == null) return;
            this.technical.WaterLevel = this.textBox_WaterLevel.Value;
        }
        /// <summary>
        /// textBox 의 값이 변경될 때 실행됩니다.
        /// </summary>
        /// <param name="sender">이벤트가 발생시킨 객체</param>
        /// <param name="e">이벤트 정보</param>
        private void textBox_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.technical == null) return;
            this.technical.Time = (Int32)this.textBox.Value;
        }
        /// <summary>
        /// 인덱스로 단일 항목 데이터에 접근합니다.
        /// </summary>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = value;
                // Whatever index is assigned, item 0 is what gets cached and rebound, so the
                // controls always show item 0.
                this.technical = this[0] as Data.Technical;
                this.DataBinding();
            }
        }

    }
}
