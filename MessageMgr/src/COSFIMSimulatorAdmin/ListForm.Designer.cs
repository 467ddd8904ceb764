namespace COSFIMSimulatorAdmin
{
    partial class ListForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType1 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListForm));
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType2 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType1 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType2 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            this.sheet = new DRARODOR.Component.Sheet();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.comboBox_Type = new System.Windows.Forms.ComboBox();
            this.button_AllSelect = new DRARODOR.Controls.Default.DefaultImageButton();
            this.textBox_Search = new DRARODOR.Controls.Default.DefaultTextBox();
            this.button_Search = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Delete = new DRARODOR.Controls.Default.DefaultImageButton();
            this.period1 = new Period();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // sheet
            // 
            this.sheet.About = "2.5.2007.2005";
            this.sheet.AccessibleDescription = "sheet";
            this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sheet.BackColor = System.Drawing.SystemColors.Control;
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.Location = new System.Drawing.Point(0, 40);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.Size = new System.Drawing.Size(783, 278);
            this.sheet.TabIndex = 1;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = tipAppearance1;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.sheet1_ButtonClicked);
            this.sheet.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sheet_CellDoubleClick);
            // 
            // sheet_Sheet1
            // 
            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Sheet1.ColumnCount = 9;
            this.sheet_Sheet1.RowCount = 0;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Sheet1.AlternatingRows.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.AlternatingRows.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.AlternatingRows.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.AlternatingRows.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.AutoCalculation = false;
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "선택";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "수계";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "댐";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "설명";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "응시자";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "등록일시";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "모의일시";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "수행";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "삭제";
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.Columns.Get(0).CellType = checkBoxCellType1;
            this.sheet_Sheet1.Columns.Get(0).Label = "선택";
            this.sheet_Sheet1.Columns.Get(0).Width = 42F;
            this.sheet_Sheet1.Columns.Get(1).CellType = textCellType1;
            this.sheet_Sheet1.Columns.Get(1).Label = "수계";
            this.sheet_Sheet1.Columns.Get(1).Width = 79F;
            this.sheet_Sheet1.Columns.Get(2).CellType = textCellType2;
            this.sheet_Sheet1.Columns.Get(2).Label = "댐";
            this.sheet_Sheet1.Columns.Get(2).Width = 73F;
            this.sheet_Sheet1.Columns.Get(3).CellType = textCellType3;
            this.sheet_Sheet1.Columns.Get(3).Label = "설명";
            this.sheet_Sheet1.Columns.Get(3).Width = 117F;
            this.sheet_Sheet1.Columns.Get(4).CellType = textCellType4;
            this.sheet_Sheet1.Columns.Get(4).Label = "응시자";
            this.sheet_Sheet1.Columns.Get(4).Width = 76F;
            dateTimeCellType1.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType1.Calendar")));
            dateTimeCellType1.DateDefault = new System.DateTime(2008, 4, 24, 10, 50, 24, 0);
            dateTimeCellType1.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
            dateTimeCellType1.TimeDefault = new System.DateTime(2008, 4, 24, 10, 50, 24, 0);
            dateTimeCellType1.UserDefinedFormat = "yyyy-MM-dd HH:mm";
            this.sheet_Sheet1.Columns.Get(5).CellType = dateTimeCellType1;
            this.sheet_Sheet1.Columns.Get(5).Label = "등록일시";
            this.sheet_Sheet1.Columns.Get(5).Width = 107F;
            dateTimeCellType2.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType2.Calendar")));
            dateTimeCellType2.DateDefault = new System.DateTime(2008, 4, 25, 17, 35, 13, 0);
            dateTimeCellType2.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
            dateTimeCellType2.TimeDefault = new System.DateTime(2008, 4, 25, 17, 35, 13, 0);
            dateTimeCellType2.UserDefinedFormat = "yyyy-MM-dd HH:mm";
            this.sheet_Sheet1.Columns.Get(6).CellType = dateTimeCellType2;
            this.sheet_Sheet1.Columns.Get(6).Label = "모의일시";
            this.sheet_Sheet1.Columns.Get(6).Width = 107F;
            buttonCellType1.Text = "수행";
            this.sheet_Sheet1.Columns.Get(7).CellType = buttonCellType1;
            this.sheet_Sheet1.Columns.Get(7).Label = "수행";
            buttonCellType2.Text = "삭제";
            this.sheet_Sheet1.Columns.Get(8).CellType = buttonCellType2;
            this.sheet_Sheet1.Columns.Get(8).Label = "삭제";
            this.sheet_Sheet1.DataAutoCellTypes = false;
            this.sheet_Sheet1.DataAutoSizeColumns = false;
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
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // comboBox_Type
            // 
            this.comboBox_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Type.FormattingEnabled = true;
            this.comboBox_Type.Items.AddRange(new object[] {
            "전체",
            "수계",
            "댐",
            "설명",
            "응시자",
            "등록일시",
            "모의일시"});
            this.comboBox_Type.Location = new System.Drawing.Point(12, 11);
            this.comboBox_Type.Name = "comboBox_Type";
            this.comboBox_Type.Size = new System.Drawing.Size(86, 20);
            this.comboBox_Type.TabIndex = 33;
            this.comboBox_Type.SelectedIndexChanged += new System.EventHandler(this.comboBox_Type_SelectedIndexChanged);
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
            this.button_AllSelect.ImageNormal = global::COSFIMSimulatorAdmin.Properties.Resources.properties;
            this.button_AllSelect.ImagePressed = null;
            this.button_AllSelect.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_AllSelect.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_AllSelect.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_AllSelect.Location = new System.Drawing.Point(475, 10);
            this.button_AllSelect.Name = "button_AllSelect";
            this.button_AllSelect.OffsetPressedContent = true;
            this.button_AllSelect.Size = new System.Drawing.Size(56, 23);
            this.button_AllSelect.StretchImage = false;
            this.button_AllSelect.TabIndex = 32;
            this.button_AllSelect.Text = "전체";
            this.button_AllSelect.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button_AllSelect.TextDropShadow = true;
            this.button_AllSelect.Click += new System.EventHandler(this.button_AllSelect_Click);
            // 
            // textBox_Search
            // 
            this.textBox_Search.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Search.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox_Search.Location = new System.Drawing.Point(104, 11);
            this.textBox_Search.Name = "textBox_Search";
            this.textBox_Search.Size = new System.Drawing.Size(303, 21);
            this.textBox_Search.TabIndex = 25;
            this.textBox_Search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Search_KeyDown);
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
            this.button_Search.ImageNormal = global::COSFIMSimulatorAdmin.Properties.Resources.zoom;
            this.button_Search.ImagePressed = null;
            this.button_Search.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Search.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Search.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Search.Location = new System.Drawing.Point(413, 10);
            this.button_Search.Name = "button_Search";
            this.button_Search.OffsetPressedContent = true;
            this.button_Search.Size = new System.Drawing.Size(56, 23);
            this.button_Search.StretchImage = false;
            this.button_Search.TabIndex = 29;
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
            this.button_Delete.ImageNormal = ((System.Drawing.Image)(resources.GetObject("button_Delete.ImageNormal")));
            this.button_Delete.ImagePressed = null;
            this.button_Delete.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Delete.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Delete.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Delete.Location = new System.Drawing.Point(537, 10);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.OffsetPressedContent = true;
            this.button_Delete.Size = new System.Drawing.Size(55, 23);
            this.button_Delete.StretchImage = false;
            this.button_Delete.TabIndex = 27;
            this.button_Delete.Text = "삭제";
            this.button_Delete.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button_Delete.TextDropShadow = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // period1
            // 
            this.period1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.period1.Location = new System.Drawing.Point(104, 11);
            this.period1.Name = "period1";
            this.period1.Size = new System.Drawing.Size(306, 21);
            this.period1.TabIndex = 34;
            // 
            // ListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 318);
            this.Controls.Add(this.comboBox_Type);
            this.Controls.Add(this.button_AllSelect);
            this.Controls.Add(this.button_Search);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.sheet);
            this.Controls.Add(this.period1);
            this.Controls.Add(this.textBox_Search);
            this.Name = "ListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "결과 항목";
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DRARODOR.Component.Sheet sheet;
        private FarPoint.Win.Spread.SheetView sheet_Sheet1;
        private Period period1;
        private System.Windows.Forms.ComboBox comboBox_Type;
        private DRARODOR.Controls.Default.DefaultImageButton button_AllSelect;
        private DRARODOR.Controls.Default.DefaultTextBox textBox_Search;
        private DRARODOR.Controls.Default.DefaultImageButton button_Search;
        private DRARODOR.Controls.Default.DefaultImageButton button_Delete;
        private COSFIM.Data.RiverSet riverSet;
        private COSFIM.Provider.BaseProvider provider;
    }
}
