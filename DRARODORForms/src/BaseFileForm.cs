/*
 * A base window for registering a file. It lays out a file-type box and a water-system box, a date
 * picker, a file path box with an open button, a notes box, a small grid of analyst details and a
 * grid listing files. Each button click, selection change, date change and list-cell click is
 * forwarded to an empty protected virtual hook, so a derived form supplies all behaviour by
 * overriding those hooks. Getters expose the controls so derived forms can fill the boxes and
 * grids and read input.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;

namespace DRARODOR.Forms
{
	/// <summary>
	/// BaseFileForm에 대한 요약 설명입니다.
	/// </summary>
	public class BaseFileForm : BaseForm
	{
		/// <summary>
		/// Each control is created and configured only in InitializeComponent, so these fields are
		/// null until the constructor has run.
		/// </summary>
		private DRARODOR.Controls.Default.DefaultGroupBox groupBox;
		private System.Windows.Forms.ComboBox comboBox_Type;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel2;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel4;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel5;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel6;
		private DRARODOR.Controls.Default.DefaultTextBox textBox_ETC;
		private DRARODOR.Controls.Default.DefaultTextBox textBox_FilePath;
		private DRARODOR.Controls.Default.DefaultImageButton button_Search;
		private DRARODOR.Controls.Default.DefaultImageButton button_Save;
		private DRARODOR.Controls.Default.DefaultImageButton button_Delete;
		private DRARODOR.Controls.Default.DefaultImageButton button_Show;
		private DRARODOR.Controls.Default.DefaultImageButton button_FileOpen;
		private DRARODOR.Controls.Default.DefaultDateTimePicker dateTimePicker;
		/// <summary>
		/// The only sheet of sheet_List: three locked columns and zero rows at design time, so code
		/// must add rows before anything is shown.
		/// </summary>
		private FarPoint.Win.Spread.SheetView sheet_List_Sheet1;
		private FarPoint.Win.Spread.FpSpread sheet_List;
		private DRARODOR.Controls.Default.DefaultComboBox comboBox_WaterSystem;
		/// <summary>
		/// The only sheet of sheet_User, a locked 3x3 grid: column 0 spans all three rows, column 1
		/// holds the row labels, and column 2 is left empty for code to fill.
		/// </summary>
		private FarPoint.Win.Spread.SheetView SheetView1;
		private FarPoint.Win.Spread.FpSpread sheet_User;
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The designer container is disposed only when disposing is true; base.Dispose then
		/// handles the form's child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
			FarPoint.Win.Spread.TipAppearance tipAppearance2 = new FarPoint.Win.Spread.TipAppearance();
			this.button_FileOpen = new DRARODOR.Controls.Default.DefaultImageButton();
			this.SheetView1 = new FarPoint.Win.Spread.SheetView();
			this.dateTimePicker = new DRARODOR.Controls.Default.DefaultDateTimePicker();
			this.textBox_ETC = new DRARODOR.Controls.Default.DefaultTextBox();
			this.DefaultLabel5 = new DRARODOR.Controls.Default.DefaultLabel();
			this.sheet_List_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
			this.DefaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
			this.DefaultLabel4 = new DRARODOR.Controls.Default.DefaultLabel();
			this.DefaultLabel6 = new DRARODOR.Controls.Default.DefaultLabel();
			this.comboBox_Type = new System.Windows.Forms.ComboBox();
			this.button_Search = new DRARODOR.Controls.Default.DefaultImageButton();
			this.button_Save = new DRARODOR.Controls.Default.DefaultImageButton();
			this.button_Show = new DRARODOR.Controls.Default.DefaultImageButton();
			this.button_Delete = new DRARODOR.Controls.Default.DefaultImageButton();
			this.comboBox_WaterSystem = new DRARODOR.Controls.Default.DefaultComboBox();
			this.sheet_List = new FarPoint.Win.Spread.FpSpread();
			this.textBox_FilePath = new DRARODOR.Controls.Default.DefaultTextBox();
			this.sheet_User = new FarPoint.Win.Spread.FpSpread();
			this.groupBox = new DRARODOR.Controls.Default.DefaultGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.SheetView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_List_Sheet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_List)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_User)).BeginInit();
			this.SuspendLayout();
			// 
			// button_FileOpen
			// 
			this.button_FileOpen.BorderColor = System.Drawing.Color.DarkBlue;
			this.button_FileOpen.FocusRectangleEnabled = true;
			this.button_FileOpen.Image = null;
			this.button_FileOpen.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.button_FileOpen.ImageBorderEnabled = false;
			this.button_FileOpen.ImageDropShadow = false;
			this.button_FileOpen.ImageFocused = null;
			this.button_FileOpen.ImageInactive = null;
			this.button_FileOpen.ImageMouseOver = null;
			this.button_FileOpen.ImageNormal = ((System.Drawing.Image)(DRARODOR.Forms.Properties.Resources.open));
			this.button_FileOpen.ImagePressed = null;
			this.button_FileOpen.InnerBorderColor = System.Drawing.Color.LightGray;
			this.button_FileOpen.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.button_FileOpen.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.button_FileOpen.Location = new System.Drawing.Point(216, 120);
			this.button_FileOpen.Name = "button_FileOpen";
			this.button_FileOpen.OffsetPressedContent = true;
			this.button_FileOpen.Size = new System.Drawing.Size(32, 23);
			this.button_FileOpen.StretchImage = false;
			this.button_FileOpen.TabIndex = 112;
			this.button_FileOpen.TextDropShadow = true;
			this.button_FileOpen.Click += new System.EventHandler(this.button_FileOpen_Click);
			// 
			// SheetView1
			// 
			this.SheetView1.Reset();
			this.SheetView1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.SheetView1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.SheetView1.ColumnCount = 3;
			this.SheetView1.RowCount = 3;
			this.SheetView1.Cells.Get(0, 0).BackColor = System.Drawing.SystemColors.Control;
			textCellType1.WordWrap = true;
			this.SheetView1.Cells.Get(0, 0).CellType = textCellType1;
			this.SheetView1.Cells.Get(0, 0).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.SheetView1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.SheetView1.Cells.Get(0, 0).Locked = true;
			this.SheetView1.Cells.Get(0, 0).RowSpan = 3;
			this.SheetView1.Cells.Get(0, 0).Value = "분석자";
			this.SheetView1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.SheetView1.Cells.Get(0, 1).BackColor = System.Drawing.SystemColors.Control;
			this.SheetView1.Cells.Get(0, 1).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.SheetView1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.SheetView1.Cells.Get(0, 1).Locked = true;
			this.SheetView1.Cells.Get(0, 1).ParseFormatString = "G";
			this.SheetView1.Cells.Get(0, 1).Value = "ID";
			this.SheetView1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.SheetView1.Cells.Get(0, 2).BackColor = System.Drawing.Color.White;
			this.SheetView1.Cells.Get(0, 2).ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.SheetView1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.SheetView1.Cells.Get(0, 2).Locked = true;
			this.SheetView1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.SheetView1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.SheetView1.Cells.Get(1, 0).Locked = true;
			this.SheetView1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.SheetView1.Cells.Get(1, 1).BackColor = System.Drawing.SystemColors.Control;
			this.SheetView1.Cells.Get(1, 1).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.SheetView1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.SheetView1.Cells.Get(1, 1).Locked = true;
			this.SheetView1.Cells.Get(1, 1).ParseFormatString = "G";
			this.SheetView1.Cells.Get(1, 1).Value = "성명";
			this.SheetView1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.SheetView1.Cells.Get(1, 2).BackColor = System.Drawing.Color.White;
			this.SheetView1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.SheetView1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.SheetView1.Cells.Get(1, 2).Locked = true;
			this.SheetView1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.SheetView1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.SheetView1.Cells.Get(2, 0).Locked = true;
			this.SheetView1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.SheetView1.Cells.Get(2, 1).BackColor = System.Drawing.SystemColors.Control;
			this.SheetView1.Cells.Get(2, 1).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.SheetView1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.SheetView1.Cells.Get(2, 1).Locked = true;
			this.SheetView1.Cells.Get(2, 1).ParseFormatString = "G";
			this.SheetView1.Cells.Get(2, 1).Value = "기관";
			this.SheetView1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.SheetView1.Cells.Get(2, 2).BackColor = System.Drawing.Color.White;
			this.SheetView1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.SheetView1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.SheetView1.Cells.Get(2, 2).Locked = true;
			this.SheetView1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.SheetView1.ColumnHeader.Visible = false;
			this.SheetView1.Columns.Get(0).Width = 20F;
			this.SheetView1.Columns.Get(1).Width = 50F;
			this.SheetView1.Columns.Get(2).Width = 90F;
			this.SheetView1.RowHeader.Columns.Default.Resizable = false;
			this.SheetView1.RowHeader.Visible = false;
			this.SheetView1.Rows.Get(0).Height = 22F;
			this.SheetView1.Rows.Get(1).Height = 22F;
			this.SheetView1.Rows.Get(2).Height = 22F;
			// Restore the spreadsheet reference style
			this.SheetView1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// dateTimePicker
			// 
			this.dateTimePicker.CustomFormat = "yyyy년 MM월 dd일 HH시";
			this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker.Location = new System.Drawing.Point(72, 96);
			this.dateTimePicker.Name = "dateTimePicker";
			this.dateTimePicker.Size = new System.Drawing.Size(176, 21);
			this.dateTimePicker.TabIndex = 113;
			this.dateTimePicker.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
			// 
			// textBox_ETC
			// 
			this.textBox_ETC.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.textBox_ETC.Location = new System.Drawing.Point(72, 144);
			this.textBox_ETC.Name = "textBox_ETC";
			this.textBox_ETC.Size = new System.Drawing.Size(176, 21);
			this.textBox_ETC.TabIndex = 111;
			// 
			// DefaultLabel5
			// 
			this.DefaultLabel5.AutoSize = true;
			this.DefaultLabel5.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel5.Location = new System.Drawing.Point(16, 120);
			this.DefaultLabel5.Name = "DefaultLabel5";
			this.DefaultLabel5.Size = new System.Drawing.Size(41, 12);
			this.DefaultLabel5.TabIndex = 108;
			this.DefaultLabel5.Text = "파일명";
			// 
			// sheet_List_Sheet1
			// 
			this.sheet_List_Sheet1.Reset();
			this.sheet_List_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.sheet_List_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.sheet_List_Sheet1.ColumnCount = 3;
			this.sheet_List_Sheet1.RowCount = 0;
			this.sheet_List_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.Color.AliceBlue;
			this.sheet_List_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "파일명";
			this.sheet_List_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "적용일자";
			this.sheet_List_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "변동사항";
			this.sheet_List_Sheet1.Columns.Get(0).CellType = textCellType2;
			this.sheet_List_Sheet1.Columns.Get(0).ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.sheet_List_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_List_Sheet1.Columns.Get(0).Label = "파일명";
			this.sheet_List_Sheet1.Columns.Get(0).Locked = true;
			this.sheet_List_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_List_Sheet1.Columns.Get(0).Width = 80F;
			this.sheet_List_Sheet1.Columns.Get(1).CellType = textCellType3;
			this.sheet_List_Sheet1.Columns.Get(1).ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.sheet_List_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_List_Sheet1.Columns.Get(1).Label = "적용일자";
			this.sheet_List_Sheet1.Columns.Get(1).Locked = true;
			this.sheet_List_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_List_Sheet1.Columns.Get(1).Width = 110F;
			this.sheet_List_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_List_Sheet1.Columns.Get(2).Label = "변동사항";
			this.sheet_List_Sheet1.Columns.Get(2).Locked = true;
			this.sheet_List_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_List_Sheet1.Columns.Get(2).Width = 150F;
			this.sheet_List_Sheet1.DataAutoHeadings = false;
			this.sheet_List_Sheet1.DataAutoSizeColumns = false;
			this.sheet_List_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.sheet_List_Sheet1.RowHeader.Visible = false;
			// Restore the spreadsheet reference style
			this.sheet_List_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// DefaultLabel1
			// 
			this.DefaultLabel1.AutoSize = true;
			this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel1.Location = new System.Drawing.Point(16, 24);
			this.DefaultLabel1.Name = "DefaultLabel1";
			this.DefaultLabel1.Size = new System.Drawing.Size(29, 12);
			this.DefaultLabel1.TabIndex = 105;
			this.DefaultLabel1.Text = "구분";
			// 
			// DefaultLabel2
			// 
			this.DefaultLabel2.AutoSize = true;
			this.DefaultLabel2.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel2.Location = new System.Drawing.Point(16, 48);
			this.DefaultLabel2.Name = "DefaultLabel2";
			this.DefaultLabel2.Size = new System.Drawing.Size(41, 12);
			this.DefaultLabel2.TabIndex = 104;
			this.DefaultLabel2.Text = "수계명";
			// 
			// DefaultLabel4
			// 
			this.DefaultLabel4.AutoSize = true;
			this.DefaultLabel4.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel4.Location = new System.Drawing.Point(16, 96);
			this.DefaultLabel4.Name = "DefaultLabel4";
			this.DefaultLabel4.Size = new System.Drawing.Size(53, 12);
			this.DefaultLabel4.TabIndex = 103;
			this.DefaultLabel4.Text = "적용일자";
			// 
			// DefaultLabel6
			// 
			this.DefaultLabel6.AutoSize = true;
			this.DefaultLabel6.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel6.Location = new System.Drawing.Point(16, 144);
			this.DefaultLabel6.Name = "DefaultLabel6";
			this.DefaultLabel6.Size = new System.Drawing.Size(53, 12);
			this.DefaultLabel6.TabIndex = 109;
			this.DefaultLabel6.Text = "변동사항";
			// 
			// comboBox_Type
			// 
			this.comboBox_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Type.Location = new System.Drawing.Point(72, 24);
			this.comboBox_Type.Name = "comboBox_Type";
			this.comboBox_Type.Size = new System.Drawing.Size(120, 20);
			this.comboBox_Type.TabIndex = 107;
			this.comboBox_Type.SelectedIndexChanged += new System.EventHandler(this.comboBox_Type_SelectedIndexChanged);
			// 
			// button_Search
			// 
			this.button_Search.BorderColor = System.Drawing.Color.DarkBlue;
			this.button_Search.FocusRectangleEnabled = false;
			this.button_Search.Image = null;
			this.button_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Search.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.button_Search.ImageBorderEnabled = false;
			this.button_Search.ImageDropShadow = false;
			this.button_Search.ImageFocused = null;
			this.button_Search.ImageInactive = null;
			this.button_Search.ImageMouseOver = null;
			this.button_Search.ImageNormal = ((System.Drawing.Image)(DRARODOR.Forms.Properties.Resources.zoom));
			this.button_Search.ImagePressed = null;
			this.button_Search.InnerBorderColor = System.Drawing.Color.LightGray;
			this.button_Search.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.button_Search.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.button_Search.Location = new System.Drawing.Point(252, 96);
			this.button_Search.Name = "button_Search";
			this.button_Search.OffsetPressedContent = true;
			this.button_Search.Size = new System.Drawing.Size(52, 32);
			this.button_Search.StretchImage = false;
			this.button_Search.TabIndex = 101;
			this.button_Search.Text = "검색";
			this.button_Search.TextDropShadow = true;
			this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
			// 
			// button_Save
			// 
			this.button_Save.BorderColor = System.Drawing.Color.DarkBlue;
			this.button_Save.FocusRectangleEnabled = false;
			this.button_Save.Image = null;
			this.button_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Save.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.button_Save.ImageBorderEnabled = false;
			this.button_Save.ImageDropShadow = false;
			this.button_Save.ImageFocused = null;
			this.button_Save.ImageInactive = null;
			this.button_Save.ImageMouseOver = null;
			this.button_Save.ImageNormal = ((System.Drawing.Image)(DRARODOR.Forms.Properties.Resources.save));
			this.button_Save.ImagePressed = null;
			this.button_Save.InnerBorderColor = System.Drawing.Color.LightGray;
			this.button_Save.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.button_Save.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.button_Save.Location = new System.Drawing.Point(252, 132);
			this.button_Save.Name = "button_Save";
			this.button_Save.OffsetPressedContent = true;
			this.button_Save.Size = new System.Drawing.Size(52, 32);
			this.button_Save.StretchImage = false;
			this.button_Save.TabIndex = 102;
			this.button_Save.Text = "저장";
			this.button_Save.TextDropShadow = true;
			this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
			// 
			// button_Show
			// 
			this.button_Show.BorderColor = System.Drawing.Color.DarkBlue;
			this.button_Show.FocusRectangleEnabled = false;
			this.button_Show.Image = null;
			this.button_Show.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Show.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.button_Show.ImageBorderEnabled = false;
			this.button_Show.ImageDropShadow = false;
			this.button_Show.ImageFocused = null;
			this.button_Show.ImageInactive = null;
			this.button_Show.ImageMouseOver = null;
			this.button_Show.ImageNormal = ((System.Drawing.Image)(DRARODOR.Forms.Properties.Resources.run));
			this.button_Show.ImagePressed = null;
			this.button_Show.InnerBorderColor = System.Drawing.Color.LightGray;
			this.button_Show.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.button_Show.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.button_Show.Location = new System.Drawing.Point(308, 96);
			this.button_Show.Name = "button_Show";
			this.button_Show.OffsetPressedContent = true;
			this.button_Show.Size = new System.Drawing.Size(52, 32);
			this.button_Show.StretchImage = false;
			this.button_Show.TabIndex = 99;
			this.button_Show.Text = "보기";
			this.button_Show.TextDropShadow = true;
			this.button_Show.Click += new System.EventHandler(this.button_Show_Click);
			// 
			// button_Delete
			// 
			this.button_Delete.BorderColor = System.Drawing.Color.DarkBlue;
			this.button_Delete.FocusRectangleEnabled = false;
			this.button_Delete.Image = null;
			this.button_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Delete.ImageBorderColor = System.Drawing.Color.Chocolate;
			this.button_Delete.ImageBorderEnabled = false;
			this.button_Delete.ImageDropShadow = false;
			this.button_Delete.ImageFocused = null;
			this.button_Delete.ImageInactive = null;
			this.button_Delete.ImageMouseOver = null;
			this.button_Delete.ImageNormal = ((System.Drawing.Image)(DRARODOR.Forms.Properties.Resources.delete));
			this.button_Delete.ImagePressed = null;
			this.button_Delete.InnerBorderColor = System.Drawing.Color.LightGray;
			this.button_Delete.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.button_Delete.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.button_Delete.Location = new System.Drawing.Point(308, 132);
			this.button_Delete.Name = "button_Delete";
			this.button_Delete.OffsetPressedContent = true;
			this.button_Delete.Size = new System.Drawing.Size(52, 32);
			this.button_Delete.StretchImage = false;
			this.button_Delete.TabIndex = 100;
			this.button_Delete.Text = "삭제";
			this.button_Delete.TextDropShadow = true;
			this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
			// 
			// comboBox_WaterSystem
			// 
			this.comboBox_WaterSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_WaterSystem.Location = new System.Drawing.Point(72, 48);
			this.comboBox_WaterSystem.Name = "comboBox_WaterSystem";
			this.comboBox_WaterSystem.SelectedItem = null;
			this.comboBox_WaterSystem.Size = new System.Drawing.Size(120, 20);
			this.comboBox_WaterSystem.TabIndex = 106;
			this.comboBox_WaterSystem.SelectedIndexChanged += new System.EventHandler(this.comboBox_WaterSystem_SelectedIndexChanged);
			// 
			// sheet_List
			// 
			this.sheet_List.About = "2.5.2007.2005";
			this.sheet_List.AccessibleDescription = "sheet_List, Sheet1";
			this.sheet_List.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.sheet_List.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.sheet_List.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sheet_List.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.sheet_List.Location = new System.Drawing.Point(8, 184);
			this.sheet_List.Name = "sheet_List";
			this.sheet_List.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
																					this.sheet_List_Sheet1});
			this.sheet_List.Size = new System.Drawing.Size(360, 136);
			this.sheet_List.TabIndex = 97;
			tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.sheet_List.TextTipAppearance = tipAppearance1;
			this.sheet_List.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sheet_List_CellDoubleClick);
			this.sheet_List.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sheet_List_CellClick);
			// 
			// textBox_FilePath
			// 
			this.textBox_FilePath.Location = new System.Drawing.Point(72, 120);
			this.textBox_FilePath.Name = "textBox_FilePath";
			this.textBox_FilePath.Size = new System.Drawing.Size(144, 21);
			this.textBox_FilePath.TabIndex = 110;
			// 
			// sheet_User
			// 
			this.sheet_User.About = "2.5.2007.2005";
			this.sheet_User.AccessibleDescription = "";
			this.sheet_User.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.sheet_User.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.sheet_User.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.sheet_User.Location = new System.Drawing.Point(200, 24);
			this.sheet_User.Name = "sheet_User";
			this.sheet_User.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
																					this.SheetView1});
			this.sheet_User.Size = new System.Drawing.Size(160, 68);
			this.sheet_User.TabIndex = 98;
			tipAppearance2.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			tipAppearance2.ForeColor = System.Drawing.SystemColors.InfoText;
			this.sheet_User.TextTipAppearance = tipAppearance2;
			this.sheet_User.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			// 
			// groupBox
			// 
			this.groupBox.ForeColor = System.Drawing.Color.Sienna;
			this.groupBox.Location = new System.Drawing.Point(8, 8);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(360, 168);
			this.groupBox.TabIndex = 96;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "등록파일내용";
			// 
			// BaseFileForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(376, 329);
			this.Controls.Add(this.button_FileOpen);
			this.Controls.Add(this.dateTimePicker);
			this.Controls.Add(this.textBox_ETC);
			this.Controls.Add(this.DefaultLabel5);
			this.Controls.Add(this.DefaultLabel1);
			this.Controls.Add(this.DefaultLabel2);
			this.Controls.Add(this.DefaultLabel4);
			this.Controls.Add(this.DefaultLabel6);
			this.Controls.Add(this.comboBox_Type);
			this.Controls.Add(this.button_Search);
			this.Controls.Add(this.button_Save);
			this.Controls.Add(this.button_Show);
			this.Controls.Add(this.button_Delete);
			this.Controls.Add(this.comboBox_WaterSystem);
			this.Controls.Add(this.sheet_List);
			this.Controls.Add(this.textBox_FilePath);
			this.Controls.Add(this.sheet_User);
			this.Controls.Add(this.groupBox);
			this.Name = "BaseFileForm";
			this.Text = "BaseFileForm";
			((System.ComponentModel.ISupportInitialize)(this.SheetView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_List_Sheet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_List)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_User)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// InitializeComponent must run before any getter or hook below is used, since it creates
		/// every control and wires every event.
		/// </summary>
		public BaseFileForm()
		{
			//
			// 필수 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
		}

		/// <summary>
		/// A DropDownList with no items at design time, so a derived form must add the choices;
		/// each selection change reaches OnTypeChanged.
		/// </summary>
		protected System.Windows.Forms.ComboBox ComboBox_Type
		{
			get{return this.comboBox_Type;}
		}

		protected DRARODOR.Controls.Default.DefaultComboBox ComboBox_WaterSystem
		{
			get{return this.comboBox_WaterSystem;}
		}

		protected FarPoint.Win.Spread.FpSpread Sheet_User
		{
			get{return this.sheet_User;}
		}

		protected FarPoint.Win.Spread.FpSpread Sheet_List
		{
			get{return this.sheet_List;}
		}

		/// <summary>
		/// Unlike the protected getters above, these are public, so code outside the form hierarchy
		/// can also reach these controls.
		/// </summary>
		public DRARODOR.Controls.Default.DefaultImageButton Button_FileOpen
		{
			get{return this.button_FileOpen;}
		}

		public DRARODOR.Controls.Default.DefaultDateTimePicker DateTimePicker
		{
			get{return this.dateTimePicker;}
		}

		public DRARODOR.Controls.Default.DefaultTextBox TextBox_ETC
		{
			get{return this.textBox_ETC;}
		}

		public DRARODOR.Controls.Default.DefaultImageButton Button_Save
		{
			get{return this.button_Save;}
		}

		public DRARODOR.Controls.Default.DefaultImageButton Button_Delete
		{
			get{return this.button_Delete;}
		}

		public DRARODOR.Controls.Default.DefaultImageButton Button_Show
		{
			get{return this.button_Show;}
		}

		public DRARODOR.Controls.Default.DefaultTextBox TextBox_FilePath
		{
			get{return this.textBox_FilePath;}
		}

		private void button_Search_Click(object sender, System.EventArgs e)
		{
			OnSearch();
		}

		private void button_Show_Click(object sender, System.EventArgs e)
		{
			OnShow();
		}

		private void button_Save_Click(object sender, System.EventArgs e)
		{
			OnSave();
		}

		private void button_Delete_Click(object sender, System.EventArgs e)
		{
			OnDelete();
		}

		private void comboBox_Type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			OnTypeChanged();
		}

		/// <summary>
		/// Setting SelectedIndex from code also raises this event, so OnWaterSystemChanged can run
		/// while a derived form is still filling the box.
		/// </summary>
		private void comboBox_WaterSystem_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
			OnWaterSystemChanged();
		}

		private void dateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			OnTimeChanged();
		}

		private void button_FileOpen_Click(object sender, System.EventArgs e)
		{
			OnFileOpen();
		}

		/// <summary>
		/// The event arguments are passed on unchanged, so an override reads the clicked row and
		/// column from e.
		/// </summary>
		private void sheet_List_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			OnCellClick(e);
		}

		private void sheet_List_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			OnCellDoubleClick(e);
		}

		/// <summary>
		/// Every hook is empty here, so an event does nothing unless a derived form overrides the
		/// matching method.
		/// </summary>
		protected virtual void OnSearch()
		{
		}

		protected virtual void OnShow()
		{

		}

		protected virtual void OnSave()
		{
		}

		protected virtual void OnDelete()
		{
			
		}

		protected virtual void OnTypeChanged()
		{
		}

		protected virtual void OnWaterSystemChanged()
		{
		}

		protected virtual void OnTimeChanged()
		{
		}

		protected virtual void OnFileOpen()
		{
		}

		/// <summary>
		/// No handler in this class calls DataBinding; a derived form decides when it runs.
		/// </summary>
		protected virtual void DataBinding()
		{
		}

		protected virtual void OnCellClick(FarPoint.Win.Spread.CellClickEventArgs e)
		{

		}

		protected virtual void OnCellDoubleClick(FarPoint.Win.Spread.CellClickEventArgs e)
		{
		}
	}
}
