namespace MessageMgr {
    partial class MessageForm {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            formManager.Clear();
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType1 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType1 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType2 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType3 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            this.sheet = new DRARODOR.Component.Sheet();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.defaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.numericUpDown = new COSFIM.Controls.NumericUpDownEx();
            this.button_Load = new DRARODOR.Controls.Default.DefaultImageButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.button_Save = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_List = new DRARODOR.Controls.Default.DefaultButton();
            this.button_Delete = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Insert = new DRARODOR.Controls.Default.DefaultImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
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
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.sheet.Location = new System.Drawing.Point(12, 32);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.Size = new System.Drawing.Size(584, 209);
            this.sheet.TabIndex = 99;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = tipAppearance1;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.sheet_ButtonClicked);
            this.sheet.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sheet_CellClick);
            // 
            // sheet_Sheet1
            // 
            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Sheet1.ColumnCount = 6;
            this.sheet_Sheet1.RowCount = 0;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Sheet1.AlternatingRows.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.AlternatingRows.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.AlternatingRows.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.AlternatingRows.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "상황";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "발생일시";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "개요";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "내용";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "댐코드";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "첨부파일";
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.sheet_Sheet1.Columns.Get(0).Label = "상황";
            this.sheet_Sheet1.Columns.Get(0).Width = 65F;
            dateTimeCellType1.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType1.Calendar")));
            dateTimeCellType1.DateDefault = new System.DateTime(2008, 4, 4, 9, 7, 6, 0);
            dateTimeCellType1.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
            dateTimeCellType1.SpinButton = true;
            dateTimeCellType1.TimeDefault = new System.DateTime(2008, 4, 4, 9, 7, 6, 0);
            dateTimeCellType1.UserDefinedFormat = "yyyy-MM-dd HH:mm";
            this.sheet_Sheet1.Columns.Get(1).CellType = dateTimeCellType1;
            this.sheet_Sheet1.Columns.Get(1).Label = "발생일시";
            this.sheet_Sheet1.Columns.Get(1).Width = 136F;
            this.sheet_Sheet1.Columns.Get(2).CellType = textCellType1;
            this.sheet_Sheet1.Columns.Get(2).Label = "개요";
            this.sheet_Sheet1.Columns.Get(2).Width = 127F;
            buttonCellType1.Text = "내용";
            this.sheet_Sheet1.Columns.Get(3).CellType = buttonCellType1;
            this.sheet_Sheet1.Columns.Get(3).Label = "내용";
            this.sheet_Sheet1.Columns.Get(3).Width = 74F;
            buttonCellType2.Text = "댐코드";
            this.sheet_Sheet1.Columns.Get(4).CellType = buttonCellType2;
            this.sheet_Sheet1.Columns.Get(4).Label = "댐코드";
            this.sheet_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            buttonCellType3.Text = "첨부파일";
            this.sheet_Sheet1.Columns.Get(5).CellType = buttonCellType3;
            this.sheet_Sheet1.Columns.Get(5).Label = "첨부파일";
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
            // defaultLabel1
            // 
            this.defaultLabel1.AutoSize = true;
            this.defaultLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.defaultLabel1.Location = new System.Drawing.Point(12, 9);
            this.defaultLabel1.Name = "defaultLabel1";
            this.defaultLabel1.Size = new System.Drawing.Size(65, 12);
            this.defaultLabel1.TabIndex = 101;
            this.defaultLabel1.Text = "메시지 수 :";
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new System.Drawing.Point(127, 5);
            this.numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(88, 21);
            this.numericUpDown.TabIndex = 100;
            this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // button_Load
            // 
            this.button_Load.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Load.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Load.FocusRectangleEnabled = true;
            this.button_Load.Image = null;
            this.button_Load.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Load.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Load.ImageBorderEnabled = false;
            this.button_Load.ImageDropShadow = false;
            this.button_Load.ImageFocused = null;
            this.button_Load.ImageInactive = null;
            this.button_Load.ImageMouseOver = null;
            this.button_Load.ImageNormal = global::COSFIMSimulatorAdmin.Properties.Resources.open;
            this.button_Load.ImagePressed = null;
            this.button_Load.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Load.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Load.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Load.Location = new System.Drawing.Point(521, 247);
            this.button_Load.Name = "button_Load";
            this.button_Load.OffsetPressedContent = true;
            this.button_Load.Size = new System.Drawing.Size(75, 23);
            this.button_Load.StretchImage = false;
            this.button_Load.TabIndex = 97;
            this.button_Load.Text = "불러오기";
            this.button_Load.TextDropShadow = true;
            this.button_Load.Click += new System.EventHandler(this.button_Load_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Information.png");
            this.imageList.Images.SetKeyName(1, "Warning.png");
            this.imageList.Images.SetKeyName(2, "Critical.png");
            this.imageList.Images.SetKeyName(3, "hack.png");
            // 
            // button_Save
            // 
            this.button_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.button_Save.ImageNormal = global::COSFIMSimulatorAdmin.Properties.Resources.save;
            this.button_Save.ImagePressed = null;
            this.button_Save.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Save.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Save.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Save.Location = new System.Drawing.Point(440, 247);
            this.button_Save.Name = "button_Save";
            this.button_Save.OffsetPressedContent = true;
            this.button_Save.Size = new System.Drawing.Size(75, 23);
            this.button_Save.StretchImage = false;
            this.button_Save.TabIndex = 98;
            this.button_Save.Text = "저장";
            this.button_Save.TextDropShadow = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_List
            // 
            this.button_List.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_List.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_List.Location = new System.Drawing.Point(333, 247);
            this.button_List.Name = "button_List";
            this.button_List.Size = new System.Drawing.Size(101, 23);
            this.button_List.TabIndex = 102;
            this.button_List.Text = "첨부파일 관리";
            this.button_List.UseVisualStyleBackColor = true;
            this.button_List.Click += new System.EventHandler(this.button_List_Click);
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
            this.button_Delete.Location = new System.Drawing.Point(541, 3);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.OffsetPressedContent = true;
            this.button_Delete.Size = new System.Drawing.Size(55, 23);
            this.button_Delete.StretchImage = false;
            this.button_Delete.TabIndex = 103;
            this.button_Delete.Text = "삭제";
            this.button_Delete.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button_Delete.TextDropShadow = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_Insert
            // 
            this.button_Insert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Insert.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Insert.FocusRectangleEnabled = true;
            this.button_Insert.Image = null;
            this.button_Insert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Insert.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Insert.ImageBorderEnabled = false;
            this.button_Insert.ImageDropShadow = false;
            this.button_Insert.ImageFocused = null;
            this.button_Insert.ImageInactive = null;
            this.button_Insert.ImageMouseOver = null;
            this.button_Insert.ImageNormal = global::COSFIMSimulatorAdmin.Properties.Resources._new;
            this.button_Insert.ImagePressed = null;
            this.button_Insert.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Insert.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Insert.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Insert.Location = new System.Drawing.Point(479, 3);
            this.button_Insert.Name = "button_Insert";
            this.button_Insert.OffsetPressedContent = true;
            this.button_Insert.Size = new System.Drawing.Size(56, 23);
            this.button_Insert.StretchImage = false;
            this.button_Insert.TabIndex = 104;
            this.button_Insert.Text = "삽입";
            this.button_Insert.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button_Insert.TextDropShadow = true;
            this.button_Insert.Click += new System.EventHandler(this.button_Insert_Click);
            // 
            // MessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 282);
            this.Controls.Add(this.button_Insert);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.button_List);
            this.Controls.Add(this.sheet);
            this.Controls.Add(this.defaultLabel1);
            this.Controls.Add(this.numericUpDown);
            this.Controls.Add(this.button_Load);
            this.Controls.Add(this.button_Save);
            this.Name = "MessageForm";
            this.Text = "메시지 관리";
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DRARODOR.Component.Sheet sheet;
        private FarPoint.Win.Spread.SheetView sheet_Sheet1;
        private DRARODOR.Controls.Default.DefaultLabel defaultLabel1;
        private COSFIM.Controls.NumericUpDownEx numericUpDown;
        private DRARODOR.Controls.Default.DefaultImageButton button_Load;
        private DRARODOR.Controls.Default.DefaultImageButton button_Save;
        private System.Windows.Forms.ImageList imageList;
        private DRARODOR.Controls.Default.DefaultButton button_List;
        private DRARODOR.Controls.Default.DefaultImageButton button_Delete;
        private DRARODOR.Controls.Default.DefaultImageButton button_Insert;
    }
}
