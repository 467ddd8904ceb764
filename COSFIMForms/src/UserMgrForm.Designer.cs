namespace COSFIM.Forms
{
	partial class UserMgrForm
	{
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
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

		#region Windows Form 디자이너에서 생성한 코드

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
			FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType1 = new FarPoint.Win.Spread.CellType.ButtonCellType();
			DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem1 = new DRARODOR.Controls.Default.DefaultComboBoxItem("소속", 0);
			DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem2 = new DRARODOR.Controls.Default.DefaultComboBoxItem("부서명", 1);
			DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem3 = new DRARODOR.Controls.Default.DefaultComboBoxItem("직급", 2);
			DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem4 = new DRARODOR.Controls.Default.DefaultComboBoxItem("성명", 3);
			DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem5 = new DRARODOR.Controls.Default.DefaultComboBoxItem("사번", 4);
			DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem6 = new DRARODOR.Controls.Default.DefaultComboBoxItem("권한", 5);
			this.button_AllSelect = new DRARODOR.Controls.Default.DefaultImageButton();
			this.numericUpDown = new COSFIM.Controls.NumericUpDownEx();
			this.sheet = new DRARODOR.Component.Sheet();
			this.sheet_Sheet1 = new DataForm.COSFIMSheetView();
			this.button_New = new DRARODOR.Controls.Default.DefaultImageButton();
			this.button_Save = new DRARODOR.Controls.Default.DefaultImageButton();
			this.textBox_Search = new DRARODOR.Controls.Default.DefaultTextBox();
			this.button_Search = new DRARODOR.Controls.Default.DefaultImageButton();
			this.button_Delete = new DRARODOR.Controls.Default.DefaultImageButton();
			this.comboBox_Type = new DRARODOR.Controls.Default.DefaultComboBox();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_AllSelect
			// 
			this.button_AllSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_AllSelect.BorderColor = System.Drawing.Color.DarkBlue;
			this.button_AllSelect.FocusRectangleEnabled = true;
			this.button_AllSelect.Image = null;
			this.button_AllSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_AllSelect.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.button_AllSelect.ImageBorderEnabled = false;
			this.button_AllSelect.ImageDropShadow = false;
			this.button_AllSelect.ImageFocused = null;
			this.button_AllSelect.ImageInactive = null;
			this.button_AllSelect.ImageMouseOver = null;
			this.button_AllSelect.ImageNormal = COSFIM.Forms.Properties.Resources.properties;
			this.button_AllSelect.ImagePressed = null;
			this.button_AllSelect.InnerBorderColor = System.Drawing.Color.LightGray;
			this.button_AllSelect.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.button_AllSelect.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.button_AllSelect.Location = new System.Drawing.Point(657, 9);
			this.button_AllSelect.Name = "button_AllSelect";
			this.button_AllSelect.OffsetPressedContent = true;
			this.button_AllSelect.Size = new System.Drawing.Size(56, 23);
			this.button_AllSelect.StretchImage = false;
			this.button_AllSelect.TabIndex = 15;
			this.button_AllSelect.Text = "전체";
			this.button_AllSelect.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.button_AllSelect.TextDropShadow = true;
			this.button_AllSelect.Click += new System.EventHandler(this.button_AllSelect_Click);
			// 
			// numericUpDown
			// 
			this.numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown.Location = new System.Drawing.Point(542, 9);
			this.numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown.Name = "numericUpDown";
			this.numericUpDown.Size = new System.Drawing.Size(56, 21);
			this.numericUpDown.TabIndex = 14;
			this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// sheet
			// 
			this.sheet.About = "2.5.2007.2005";
			this.sheet.AccessibleDescription = "sheet, Sheet1, Row 0, Column 0, ";
			this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
			this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
			this.sheet.Location = new System.Drawing.Point(8, 41);
			this.sheet.Name = "sheet";
			this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
			this.sheet.ShowShape = false;
			this.sheet.Size = new System.Drawing.Size(817, 247);
			this.sheet.TabIndex = 13;
			tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.sheet.TextTipAppearance = tipAppearance1;
			this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.sheet.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.sheet_ButtonClicked);
			this.sheet.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sheet_CellDoubleClick);
			this.sheet_Sheet1.Reset();
			this.sheet_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.sheet_Sheet1.ColumnCount = 10;
			this.sheet_Sheet1.RowCount = 0;
			this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
			this.sheet_Sheet1.CloneDataSourcce = null;

			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "선택";
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "소속";
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "부서명";
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "직급";
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "성명";
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "ID";
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "비밀번호";
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "권한";
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "권한설정";
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheet_Sheet1.Columns.Get(0).CellType = checkBoxCellType1;
			this.sheet_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(0).Label = "선택";
			this.sheet_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(1).Label = "소속";
			this.sheet_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(1).Width = 117F;
			this.sheet_Sheet1.Columns.Get(2).CellType = textCellType1;
			this.sheet_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(2).Label = "부서명";
			this.sheet_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(2).Width = 120F;
			this.sheet_Sheet1.Columns.Get(3).CellType = textCellType2;
			this.sheet_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(3).Label = "직급";
			this.sheet_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(3).Width = 80F;
			this.sheet_Sheet1.Columns.Get(4).CellType = textCellType3;
			this.sheet_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(4).Label = "성명";
			this.sheet_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(4).Width = 100F;
			textCellType4.MaxLength = 8;
			this.sheet_Sheet1.Columns.Get(5).CellType = textCellType4;
			this.sheet_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(5).Label = "ID";
			this.sheet_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(5).Width = 80F;
			this.sheet_Sheet1.Columns.Get(6).CellType = textCellType5;
			this.sheet_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(6).Label = "비밀번호";
			this.sheet_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(6).Width = 80F;
			comboBoxCellType1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
			comboBoxCellType1.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
			comboBoxCellType1.ItemData = new string[] {
        "00",
        "10",
        "20",
        "30"};
			comboBoxCellType1.Items = new string[] {
        "관리자",
        "운영자",
        "일반사용자",
        "준회원"};
			this.sheet_Sheet1.Columns.Get(7).CellType = comboBoxCellType1;
			this.sheet_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(7).Label = "권한";
			this.sheet_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			buttonCellType1.Text = "설정";
			this.sheet_Sheet1.Columns.Get(8).CellType = buttonCellType1;
			this.sheet_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(8).Label = "권한설정";
			this.sheet_Sheet1.Columns.Get(8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(9).Visible = false;
			this.sheet_Sheet1.DataAutoCellTypes = false;
			this.sheet_Sheet1.DataAutoHeadings = false;
			this.sheet_Sheet1.DataAutoSizeColumns = false;
			this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
			this.sheet_Sheet1.DefaultStyle.Locked = false;
			this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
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
			// button_New
			// 
			this.button_New.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_New.BorderColor = System.Drawing.Color.DarkBlue;
			this.button_New.FocusRectangleEnabled = true;
			this.button_New.Image = null;
			this.button_New.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_New.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.button_New.ImageBorderEnabled = false;
			this.button_New.ImageDropShadow = false;
			this.button_New.ImageFocused = null;
			this.button_New.ImageInactive = null;
			this.button_New.ImageMouseOver = null;
			this.button_New.ImageNormal = COSFIM.Forms.Properties.Resources.new1;
			this.button_New.ImagePressed = null;
			this.button_New.InnerBorderColor = System.Drawing.Color.LightGray;
			this.button_New.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.button_New.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.button_New.Location = new System.Drawing.Point(601, 9);
			this.button_New.Name = "button_New";
			this.button_New.OffsetPressedContent = true;
			this.button_New.Size = new System.Drawing.Size(56, 23);
			this.button_New.StretchImage = false;
			this.button_New.TabIndex = 12;
			this.button_New.Text = "신규";
			this.button_New.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.button_New.TextDropShadow = true;
			this.button_New.Click += new System.EventHandler(this.button_New_Click);
			// 
			// button_Save
			// 
			this.button_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Save.BorderColor = System.Drawing.Color.DarkBlue;
			this.button_Save.FocusRectangleEnabled = true;
			this.button_Save.Image = null;
			this.button_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Save.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.button_Save.ImageBorderEnabled = false;
			this.button_Save.ImageDropShadow = false;
			this.button_Save.ImageFocused = null;
			this.button_Save.ImageInactive = null;
			this.button_Save.ImageMouseOver = null;
			this.button_Save.ImageNormal = COSFIM.Forms.Properties.Resources.save;
			this.button_Save.ImagePressed = null;
			this.button_Save.InnerBorderColor = System.Drawing.Color.LightGray;
			this.button_Save.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.button_Save.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.button_Save.Location = new System.Drawing.Point(713, 9);
			this.button_Save.Name = "button_Save";
			this.button_Save.OffsetPressedContent = true;
			this.button_Save.Size = new System.Drawing.Size(56, 23);
			this.button_Save.StretchImage = false;
			this.button_Save.TabIndex = 9;
			this.button_Save.Text = "저장";
			this.button_Save.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.button_Save.TextDropShadow = true;
			this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
			// 
			// textBox_Search
			// 
			this.textBox_Search.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_Search.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.textBox_Search.Location = new System.Drawing.Point(102, 9);
			this.textBox_Search.Name = "textBox_Search";
			this.textBox_Search.Size = new System.Drawing.Size(371, 21);
			this.textBox_Search.TabIndex = 8;
			// 
			// button_Search
			// 
			this.button_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Search.BorderColor = System.Drawing.Color.DarkBlue;
			this.button_Search.FocusRectangleEnabled = true;
			this.button_Search.Image = null;
			this.button_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Search.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.button_Search.ImageBorderEnabled = false;
			this.button_Search.ImageDropShadow = false;
			this.button_Search.ImageFocused = null;
			this.button_Search.ImageInactive = null;
			this.button_Search.ImageMouseOver = null;
			this.button_Search.ImageNormal = COSFIM.Forms.Properties.Resources.zoom;
			this.button_Search.ImagePressed = null;
			this.button_Search.InnerBorderColor = System.Drawing.Color.LightGray;
			this.button_Search.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.button_Search.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.button_Search.Location = new System.Drawing.Point(481, 9);
			this.button_Search.Name = "button_Search";
			this.button_Search.OffsetPressedContent = true;
			this.button_Search.Size = new System.Drawing.Size(56, 23);
			this.button_Search.StretchImage = false;
			this.button_Search.TabIndex = 11;
			this.button_Search.Text = "검색";
			this.button_Search.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.button_Search.TextDropShadow = true;
			this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
			// 
			// button_Delete
			// 
			this.button_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Delete.BorderColor = System.Drawing.Color.DarkBlue;
			this.button_Delete.FocusRectangleEnabled = true;
			this.button_Delete.Image = null;
			this.button_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Delete.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.button_Delete.ImageBorderEnabled = false;
			this.button_Delete.ImageDropShadow = false;
			this.button_Delete.ImageFocused = null;
			this.button_Delete.ImageInactive = null;
			this.button_Delete.ImageMouseOver = null;
			this.button_Delete.ImageNormal = COSFIM.Forms.Properties.Resources.delete;
			this.button_Delete.ImagePressed = null;
			this.button_Delete.InnerBorderColor = System.Drawing.Color.LightGray;
			this.button_Delete.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.button_Delete.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.button_Delete.Location = new System.Drawing.Point(769, 9);
			this.button_Delete.Name = "button_Delete";
			this.button_Delete.OffsetPressedContent = true;
			this.button_Delete.Size = new System.Drawing.Size(56, 23);
			this.button_Delete.StretchImage = false;
			this.button_Delete.TabIndex = 10;
			this.button_Delete.Text = "삭제";
			this.button_Delete.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.button_Delete.TextDropShadow = true;
			this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
			// 
			// comboBox_Type
			// 
			this.comboBox_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			defaultComboBoxItem1.Label = "소속";
			defaultComboBoxItem1.Value = 0;
			defaultComboBoxItem2.Label = "부서명";
			defaultComboBoxItem2.Value = 1;
			defaultComboBoxItem3.Label = "직급";
			defaultComboBoxItem3.Value = 2;
			defaultComboBoxItem4.Label = "성명";
			defaultComboBoxItem4.Value = 3;
			defaultComboBoxItem5.Label = "사번";
			defaultComboBoxItem5.Value = 4;
			defaultComboBoxItem6.Label = "권한";
			defaultComboBoxItem6.Value = 5;
			this.comboBox_Type.Items.AddRange(new DRARODOR.Controls.Default.DefaultComboBoxItem[] {
            defaultComboBoxItem1,
            defaultComboBoxItem2,
            defaultComboBoxItem3,
            defaultComboBoxItem4,
            defaultComboBoxItem5,
            defaultComboBoxItem6});
			this.comboBox_Type.Location = new System.Drawing.Point(8, 9);
			this.comboBox_Type.Name = "comboBox_Type";
			this.comboBox_Type.Size = new System.Drawing.Size(88, 20);
			this.comboBox_Type.TabIndex = 16;
			// 
			// UserMgrForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(833, 297);
			this.Controls.Add(this.sheet);
			this.Controls.Add(this.comboBox_Type);
			this.Controls.Add(this.button_AllSelect);
			this.Controls.Add(this.numericUpDown);
			this.Controls.Add(this.button_New);
			this.Controls.Add(this.button_Save);
			this.Controls.Add(this.textBox_Search);
			this.Controls.Add(this.button_Search);
			this.Controls.Add(this.button_Delete);
			this.Name = "UserMgrForm";
			this.Text = "사용자설정";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DRARODOR.Controls.Default.DefaultImageButton button_AllSelect;
		private COSFIM.Controls.NumericUpDownEx numericUpDown;
		private DRARODOR.Component.Sheet sheet;
		private DataForm.COSFIMSheetView sheet_Sheet1;
		private DRARODOR.Controls.Default.DefaultImageButton button_New;
		private DRARODOR.Controls.Default.DefaultImageButton button_Save;
		private DRARODOR.Controls.Default.DefaultTextBox textBox_Search;
		private DRARODOR.Controls.Default.DefaultImageButton button_Search;
		private DRARODOR.Controls.Default.DefaultImageButton button_Delete;
		private DRARODOR.Controls.Default.DefaultComboBox comboBox_Type;
	}
}
