using DRARODOR.Controls.Default;
using DRARODOR.Data;
using FarPoint.Win.Spread;

namespace ParameterMgr
{
	partial class ParameterMgrForm
	{
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private DefaultLabel label2;
        private DefaultLabel label3;
        private DefaultLabel defaultLabel5;
        private DefaultLabel DefaultLabel6;
        private DefaultComboBox comboBox_waterSystem;
        private DefaultComboBox comboBox_DamName;
        private DefaultComboBox comboBox_ImitationMode;
        private DefaultComboBox comboBox_Is;
        private DefaultImageButton button_Save;
        private DefaultImageButton button_Parameter;
        private DRARODOR.Component.Sheet sheet;
		private SheetView sheet_Sheet1;
        private COSFIM.Controls.NumericUpDownEx numericUpDown;
        private DefaultLabel defaultLabel1;
        private DefaultImageButton button_Load;
        private DefaultButton button_GetParameter;
        private System.Windows.Forms.DateTimePicker dateTimePicker;

		#region 구성 요소 디자이너에서 생성한 코드

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType1 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterMgrForm));
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType1 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType2 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            this.label2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.label3 = new DRARODOR.Controls.Default.DefaultLabel();
            this.defaultLabel5 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel6 = new DRARODOR.Controls.Default.DefaultLabel();
            this.comboBox_waterSystem = new DRARODOR.Controls.Default.DefaultComboBox();
            this.comboBox_DamName = new DRARODOR.Controls.Default.DefaultComboBox();
            this.comboBox_ImitationMode = new DRARODOR.Controls.Default.DefaultComboBox();
            this.comboBox_Is = new DRARODOR.Controls.Default.DefaultComboBox();
            this.button_Save = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Parameter = new DRARODOR.Controls.Default.DefaultImageButton();
            this.sheet = new DRARODOR.Component.Sheet();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.numericUpDown = new COSFIM.Controls.NumericUpDownEx();
            this.defaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.button_Load = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_GetParameter = new DRARODOR.Controls.Default.DefaultButton();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Sienna;
            this.label2.Location = new System.Drawing.Point(7, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 12);
            this.label2.TabIndex = 82;
            this.label2.Text = "수계 :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Sienna;
            this.label3.Location = new System.Drawing.Point(7, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 12);
            this.label3.TabIndex = 81;
            this.label3.Text = "구분 :";
            // 
            // defaultLabel5
            // 
            this.defaultLabel5.AutoSize = true;
            this.defaultLabel5.ForeColor = System.Drawing.Color.Sienna;
            this.defaultLabel5.Location = new System.Drawing.Point(128, 16);
            this.defaultLabel5.Name = "defaultLabel5";
            this.defaultLabel5.Size = new System.Drawing.Size(65, 12);
            this.defaultLabel5.TabIndex = 83;
            this.defaultLabel5.Text = "모의 유형 :";
            // 
            // DefaultLabel6
            // 
            this.DefaultLabel6.AutoSize = true;
            this.DefaultLabel6.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel6.Location = new System.Drawing.Point(128, 42);
            this.DefaultLabel6.Name = "DefaultLabel6";
            this.DefaultLabel6.Size = new System.Drawing.Size(65, 12);
            this.DefaultLabel6.TabIndex = 84;
            this.DefaultLabel6.Text = "적용 권역 :";
            // 
            // comboBox_waterSystem
            // 
            this.comboBox_waterSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_waterSystem.Location = new System.Drawing.Point(50, 12);
            this.comboBox_waterSystem.Name = "comboBox_waterSystem";
            this.comboBox_waterSystem.Size = new System.Drawing.Size(67, 20);
            this.comboBox_waterSystem.TabIndex = 87;
            this.comboBox_waterSystem.SelectedIndexChanged += new System.EventHandler(this.comboBox_waterSystem_SelectedIndexChanged);
            // 
            // comboBox_DamName
            // 
            this.comboBox_DamName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DamName.Location = new System.Drawing.Point(50, 38);
            this.comboBox_DamName.Name = "comboBox_DamName";
            this.comboBox_DamName.Size = new System.Drawing.Size(67, 20);
            this.comboBox_DamName.TabIndex = 86;
            this.comboBox_DamName.SelectedIndexChanged += new System.EventHandler(this.comboBox_DamName_SelectedIndexChanged);
            // 
            // comboBox_ImitationMode
            // 
            this.comboBox_ImitationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ImitationMode.Items.AddRange(new DRARODOR.Controls.Default.DefaultComboBoxItem[] {
            new DRARODOR.Controls.Default.DefaultComboBoxItem("단독", 0),
            new DRARODOR.Controls.Default.DefaultComboBoxItem("수계 전체", 1),
            new DRARODOR.Controls.Default.DefaultComboBoxItem("모의 연계", 2),
            new DRARODOR.Controls.Default.DefaultComboBoxItem("연속 모의", 3)});
            this.comboBox_ImitationMode.Location = new System.Drawing.Point(199, 12);
            this.comboBox_ImitationMode.Name = "comboBox_ImitationMode";
            this.comboBox_ImitationMode.Size = new System.Drawing.Size(67, 20);
            this.comboBox_ImitationMode.TabIndex = 88;
            this.comboBox_ImitationMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_ImitationMode_SelectedIndexChanged);
            // 
            // comboBox_Is
            // 
            this.comboBox_Is.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Is.Items.AddRange(new DRARODOR.Controls.Default.DefaultComboBoxItem[] {
            new DRARODOR.Controls.Default.DefaultComboBoxItem("전체", 0),
            new DRARODOR.Controls.Default.DefaultComboBoxItem("중권역별", 1)});
            this.comboBox_Is.Location = new System.Drawing.Point(199, 38);
            this.comboBox_Is.Name = "comboBox_Is";
            this.comboBox_Is.Size = new System.Drawing.Size(67, 20);
            this.comboBox_Is.TabIndex = 90;
            this.comboBox_Is.SelectedIndexChanged += new System.EventHandler(this.comboBox_Is_SelectedIndexChanged);
            // 
            // button_Save
            // 
            this.button_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Save.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Save.FocusRectangleEnabled = true;
            this.button_Save.Image = ((System.Drawing.Image)(null));
            this.button_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Save.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Save.ImageBorderEnabled = false;
            this.button_Save.ImageDropShadow = false;
            this.button_Save.ImageFocused = ((System.Drawing.Image)(null));
            this.button_Save.ImageInactive = ((System.Drawing.Image)(null));
            this.button_Save.ImageMouseOver = ((System.Drawing.Image)(null));
            this.button_Save.ImageNormal = global::COSFIMSimulatorAdmin.Properties.Resources.save;
            this.button_Save.ImagePressed = ((System.Drawing.Image)(null));
            this.button_Save.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Save.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Save.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Save.Location = new System.Drawing.Point(202, 228);
            this.button_Save.Name = "button_Save";
            this.button_Save.OffsetPressedContent = true;
            this.button_Save.Size = new System.Drawing.Size(75, 23);
            this.button_Save.StretchImage = false;
            this.button_Save.TabIndex = 92;
            this.button_Save.Text = "저장";
            this.button_Save.TextDropShadow = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_Parameter
            // 
            this.button_Parameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Parameter.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Parameter.FocusRectangleEnabled = true;
            this.button_Parameter.Image = ((System.Drawing.Image)(null));
            this.button_Parameter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Parameter.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Parameter.ImageBorderEnabled = false;
            this.button_Parameter.ImageDropShadow = false;
            this.button_Parameter.ImageFocused = ((System.Drawing.Image)(null));
            this.button_Parameter.ImageInactive = ((System.Drawing.Image)(null));
            this.button_Parameter.ImageMouseOver = ((System.Drawing.Image)(null));
            this.button_Parameter.ImageNormal = global::COSFIMSimulatorAdmin.Properties.Resources.properties;
            this.button_Parameter.ImagePressed = ((System.Drawing.Image)(null));
            this.button_Parameter.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Parameter.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Parameter.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Parameter.Location = new System.Drawing.Point(121, 228);
            this.button_Parameter.Name = "button_Parameter";
            this.button_Parameter.OffsetPressedContent = true;
            this.button_Parameter.Size = new System.Drawing.Size(75, 23);
            this.button_Parameter.StretchImage = false;
            this.button_Parameter.TabIndex = 92;
            this.button_Parameter.Text = "매개변수";
            this.button_Parameter.TextDropShadow = true;
            this.button_Parameter.Click += new System.EventHandler(this.button_Parameter_Click);
            // 
            // sheet
            // 
            this.sheet.About = "2.5.2007.2005";
            this.sheet.AccessibleDescription = "sheet, Sheet1";
            this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sheet.BackColor = System.Drawing.SystemColors.Control;
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.sheet.Location = new System.Drawing.Point(13, 98);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.Size = new System.Drawing.Size(345, 124);
            this.sheet.TabIndex = 93;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = tipAppearance1;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.sheet_ButtonClicked);
            // 
            // sheet_Sheet1
            // 
            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Sheet1.ColumnCount = 3;
            this.sheet_Sheet1.RowCount = 0;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Sheet1.AlternatingRows.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.AlternatingRows.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.AlternatingRows.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.AlternatingRows.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "적용일자";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "적용";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "반영";
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            dateTimeCellType1.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType1.Calendar")));
            dateTimeCellType1.DateDefault = new System.DateTime(2008, 4, 4, 9, 7, 6, 0);
            dateTimeCellType1.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
            dateTimeCellType1.SpinButton = true;
            dateTimeCellType1.TimeDefault = new System.DateTime(2008, 4, 4, 9, 7, 6, 0);
            dateTimeCellType1.UserDefinedFormat = "yyyy-MM-dd HH:mm";
            this.sheet_Sheet1.Columns.Get(0).CellType = dateTimeCellType1;
            this.sheet_Sheet1.Columns.Get(0).Label = "적용일자";
            this.sheet_Sheet1.Columns.Get(0).Width = 136F;
            buttonCellType1.Text = "적용";
            this.sheet_Sheet1.Columns.Get(1).CellType = buttonCellType1;
            this.sheet_Sheet1.Columns.Get(1).Label = "적용";
            this.sheet_Sheet1.Columns.Get(1).Width = 75F;
            buttonCellType2.Text = "반영";
            this.sheet_Sheet1.Columns.Get(2).CellType = buttonCellType2;
            this.sheet_Sheet1.Columns.Get(2).Label = "반영";
            this.sheet_Sheet1.Columns.Get(2).Width = 75F;
            this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_Sheet1.RowHeader.Columns.Get(0).Width = 37F;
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
            this.sheet.SetActiveViewport(1, 0);
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new System.Drawing.Point(127, 65);
            this.numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(88, 21);
            this.numericUpDown.TabIndex = 94;
            this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // defaultLabel1
            // 
            this.defaultLabel1.AutoSize = true;
            this.defaultLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.defaultLabel1.Location = new System.Drawing.Point(12, 69);
            this.defaultLabel1.Name = "defaultLabel1";
            this.defaultLabel1.Size = new System.Drawing.Size(105, 12);
            this.defaultLabel1.TabIndex = 95;
            this.defaultLabel1.Text = "매개변수 세트 수 :";
            // 
            // button_Load
            // 
            this.button_Load.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Load.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Load.FocusRectangleEnabled = true;
            this.button_Load.Image = ((System.Drawing.Image)(null));
            this.button_Load.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Load.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Load.ImageBorderEnabled = false;
            this.button_Load.ImageDropShadow = false;
            this.button_Load.ImageFocused = ((System.Drawing.Image)(null));
            this.button_Load.ImageInactive = ((System.Drawing.Image)(null));
            this.button_Load.ImageMouseOver = ((System.Drawing.Image)(null));
            this.button_Load.ImageNormal = global::COSFIMSimulatorAdmin.Properties.Resources.open;
            this.button_Load.ImagePressed = ((System.Drawing.Image)(null));
            this.button_Load.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Load.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Load.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Load.Location = new System.Drawing.Point(283, 228);
            this.button_Load.Name = "button_Load";
            this.button_Load.OffsetPressedContent = true;
            this.button_Load.Size = new System.Drawing.Size(75, 23);
            this.button_Load.StretchImage = false;
            this.button_Load.TabIndex = 92;
            this.button_Load.Text = "불러오기";
            this.button_Load.TextDropShadow = true;
            this.button_Load.Click += new System.EventHandler(this.button_Load_Click);
            // 
            // button_GetParameter
            // 
            this.button_GetParameter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_GetParameter.Location = new System.Drawing.Point(274, 37);
            this.button_GetParameter.Name = "button_GetParameter";
            this.button_GetParameter.Size = new System.Drawing.Size(85, 23);
            this.button_GetParameter.TabIndex = 96;
            this.button_GetParameter.Text = "매개변수검증";
            this.button_GetParameter.UseVisualStyleBackColor = true;
            this.button_GetParameter.Click += new System.EventHandler(this.button1_Click);
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker.Location = new System.Drawing.Point(274, 12);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(85, 21);
            this.dateTimePicker.TabIndex = 97;
            // 
            // ParameterMgrForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 259);
            this.Controls.Add(this.dateTimePicker);
            this.Controls.Add(this.button_GetParameter);
            this.Controls.Add(this.sheet);
            this.Controls.Add(this.defaultLabel1);
            this.Controls.Add(this.numericUpDown);
            this.Controls.Add(this.button_Parameter);
            this.Controls.Add(this.button_Load);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.comboBox_Is);
            this.Controls.Add(this.comboBox_ImitationMode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.defaultLabel5);
            this.Controls.Add(this.DefaultLabel6);
            this.Controls.Add(this.comboBox_waterSystem);
            this.Controls.Add(this.comboBox_DamName);
            this.Name = "ParameterMgrForm";
            this.Text = "통합매개변수 관리";
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
