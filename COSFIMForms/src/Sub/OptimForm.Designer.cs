namespace COSFIM.Forms.Sub
{
    partial class OptimForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.TipAppearance tipAppearance2 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType11 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType12 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType2 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType3 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.TipAppearance tipAppearance3 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.TipAppearance tipAppearance4 = new FarPoint.Win.Spread.TipAppearance();
            this.sheet_Init_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.sheet_WL = new DRARODOR.Component.Sheet();
            this.sheet_WL_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.NumericUpDown = new COSFIM.Controls.NumericUpDownEx();
            this.sheet = new DRARODOR.Component.Sheet();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.sheet_Init = new DRARODOR.Component.Sheet();
            this.defaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.sheet_Index_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.sheet_Index = new DRARODOR.Component.Sheet();
            this.DefaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel3 = new DRARODOR.Controls.Default.DefaultLabel();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Init_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_WL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_WL_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Init)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Index_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Index)).BeginInit();
            this.SuspendLayout();
            // 
            // sheet_Init_Sheet1
            // 
            this.sheet_Init_Sheet1.Reset();
            this.sheet_Init_Sheet1.SheetName = "Sheet1";
            this.sheet_Init_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Init_Sheet1.ColumnCount = 3;
            this.sheet_Init_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Init_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "평균";
            this.sheet_Init_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "하한";
            this.sheet_Init_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "상한";
            this.sheet_Init_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Init_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Init_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Init_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Init_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Init_Sheet1.Columns.Get(0).Label = "평균";
            this.sheet_Init_Sheet1.Columns.Get(0).Width = 45F;
            this.sheet_Init_Sheet1.Columns.Get(1).Label = "하한";
            this.sheet_Init_Sheet1.Columns.Get(1).Width = 45F;
            this.sheet_Init_Sheet1.Columns.Get(2).Label = "상한";
            this.sheet_Init_Sheet1.Columns.Get(2).Width = 45F;
            this.sheet_Init_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_Init_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_Init_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Init_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_Init_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_Init_Sheet1.RowHeader.Columns.Get(0).Width = 40F;
            this.sheet_Init_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Init_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Init_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Init_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sheet_Init_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Init_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Init_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Init_Sheet1.SheetCornerStyle.Locked = false;
            this.sheet_Init_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sheet_Init_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_Init_Sheet_CellChanged);
            this.sheet_Init_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // sheet_WL
            // 
            this.sheet_WL.About = "2.5.2007.2005";
            this.sheet_WL.AccessibleDescription = "";
            this.sheet_WL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet_WL.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet_WL.Location = new System.Drawing.Point(8, 143);
            this.sheet_WL.Name = "sheet_WL";
            this.sheet_WL.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_WL_Sheet1});
            this.sheet_WL.Size = new System.Drawing.Size(448, 64);
            this.sheet_WL.TabIndex = 13;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet_WL.TextTipAppearance = tipAppearance1;
            this.sheet_WL.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // sheet_WL_Sheet1
            // 
            this.sheet_WL_Sheet1.Reset();
            this.sheet_WL_Sheet1.SheetName = "Sheet1";
            this.sheet_WL_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_WL_Sheet1.RowCount = 1;
            this.sheet_WL_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_WL_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_WL_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_WL_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_WL_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_WL_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_WL_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_WL_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_WL_Sheet1.DefaultStyle.Locked = false;
            this.sheet_WL_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_WL_Sheet1.RowHeader.Cells.Get(0, 0).Value = "번호";
            this.sheet_WL_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_WL_Sheet1.RowHeader.Columns.Get(0).Width = 45F;
            this.sheet_WL_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_WL_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_WL_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_WL_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sheet_WL_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_WL_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_WL_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_WL_Sheet1.SheetCornerStyle.Locked = false;
            this.sheet_WL_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sheet_WL_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_WL_Sheet_CellChanged);
            this.sheet_WL_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // NumericUpDown
            // 
            this.NumericUpDown.Location = new System.Drawing.Point(104, 119);
            this.NumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NumericUpDown.Name = "NumericUpDown";
            this.NumericUpDown.Size = new System.Drawing.Size(48, 21);
            this.NumericUpDown.TabIndex = 12;
            this.NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // sheet
            // 
            this.sheet.About = "2.5.2007.2005";
            this.sheet.AccessibleDescription = "";
            this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.sheet.Location = new System.Drawing.Point(8, 7);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.Size = new System.Drawing.Size(448, 104);
            this.sheet.TabIndex = 6;
            tipAppearance2.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance2.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = tipAppearance2;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.sheet_ButtonClicked);
            // 
            // sheet_Sheet1
            // 
            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Sheet1.ColumnCount = 6;
            this.sheet_Sheet1.RowCount = 4;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            textCellType1.Multiline = true;
            this.sheet_Sheet1.Cells.Get(0, 0).CellType = textCellType1;
            this.sheet_Sheet1.Cells.Get(0, 0).Locked = true;
            this.sheet_Sheet1.Cells.Get(0, 0).Value = "총 최적화\r\n횟수 상한";
            textCellType2.Multiline = true;
            this.sheet_Sheet1.Cells.Get(0, 1).CellType = textCellType2;
            this.sheet_Sheet1.Cells.Get(0, 1).Locked = true;
            this.sheet_Sheet1.Cells.Get(0, 1).Value = "구간반복\r\n상한";
            textCellType3.Multiline = true;
            this.sheet_Sheet1.Cells.Get(0, 2).CellType = textCellType3;
            this.sheet_Sheet1.Cells.Get(0, 2).Locked = true;
            this.sheet_Sheet1.Cells.Get(0, 2).Value = "결정변수의\r\n최소 변위";
            textCellType4.Multiline = true;
            this.sheet_Sheet1.Cells.Get(0, 3).CellType = textCellType4;
            this.sheet_Sheet1.Cells.Get(0, 3).Locked = true;
            this.sheet_Sheet1.Cells.Get(0, 3).Value = "개체의 초기\r\n혼합 횟수";
            textCellType5.Multiline = true;
            this.sheet_Sheet1.Cells.Get(0, 4).CellType = textCellType5;
            this.sheet_Sheet1.Cells.Get(0, 4).Locked = true;
            this.sheet_Sheet1.Cells.Get(0, 4).Value = "난수발생\r\n초기값";
            textCellType6.Multiline = true;
            this.sheet_Sheet1.Cells.Get(0, 5).CellType = textCellType6;
            this.sheet_Sheet1.Cells.Get(0, 5).Locked = true;
            this.sheet_Sheet1.Cells.Get(0, 5).Value = "혼합여부\r\n선택";
            this.sheet_Sheet1.Cells.Get(1, 5).CellType = checkBoxCellType1;
            this.sheet_Sheet1.Cells.Get(1, 5).Value = false;
            textCellType7.Multiline = true;
            this.sheet_Sheet1.Cells.Get(2, 0).CellType = textCellType7;
            this.sheet_Sheet1.Cells.Get(2, 0).Locked = true;
            this.sheet_Sheet1.Cells.Get(2, 0).Value = "혼합지점의\r\n수";
            textCellType8.Multiline = true;
            this.sheet_Sheet1.Cells.Get(2, 1).CellType = textCellType8;
            this.sheet_Sheet1.Cells.Get(2, 1).Locked = true;
            this.sheet_Sheet1.Cells.Get(2, 1).Value = "부 혼합지점의\r\n수";
            textCellType9.Multiline = true;
            this.sheet_Sheet1.Cells.Get(2, 2).CellType = textCellType9;
            this.sheet_Sheet1.Cells.Get(2, 2).Locked = true;
            this.sheet_Sheet1.Cells.Get(2, 2).Value = "혼합단계별\r\n진화 개수";
            textCellType10.Multiline = true;
            this.sheet_Sheet1.Cells.Get(2, 3).CellType = textCellType10;
            this.sheet_Sheet1.Cells.Get(2, 3).Locked = true;
            this.sheet_Sheet1.Cells.Get(2, 3).Value = "최소 혼합\r\n개수";
            textCellType11.Multiline = true;
            this.sheet_Sheet1.Cells.Get(2, 4).CellType = textCellType11;
            this.sheet_Sheet1.Cells.Get(2, 4).Locked = true;
            this.sheet_Sheet1.Cells.Get(2, 4).Value = "초기값\r\n포함 유무";
            textCellType12.Multiline = true;
            this.sheet_Sheet1.Cells.Get(2, 5).CellType = textCellType12;
            this.sheet_Sheet1.Cells.Get(2, 5).Locked = true;
            this.sheet_Sheet1.Cells.Get(2, 5).Value = "개별출력";
            this.sheet_Sheet1.Cells.Get(3, 4).CellType = checkBoxCellType2;
            this.sheet_Sheet1.Cells.Get(3, 5).CellType = checkBoxCellType3;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(0).Width = 73F;
            this.sheet_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(1).Width = 86F;
            this.sheet_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(2).Width = 74F;
            this.sheet_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(3).Width = 81F;
            this.sheet_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(4).Width = 64F;
            this.sheet_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(5).Width = 64F;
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
            this.sheet_Sheet1.Rows.Get(0).Height = 30F;
            this.sheet_Sheet1.Rows.Get(0).Locked = true;
            this.sheet_Sheet1.Rows.Get(2).Height = 30F;
            this.sheet_Sheet1.Rows.Get(2).Locked = true;
            this.sheet_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.SheetCornerStyle.Locked = false;
            this.sheet_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_Sheet_CellChanged);
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // sheet_Init
            // 
            this.sheet_Init.About = "2.5.2007.2005";
            this.sheet_Init.AccessibleDescription = "";
            this.sheet_Init.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sheet_Init.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet_Init.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.sheet_Init.Location = new System.Drawing.Point(240, 239);
            this.sheet_Init.Name = "sheet_Init";
            this.sheet_Init.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Init_Sheet1});
            this.sheet_Init.Size = new System.Drawing.Size(216, 104);
            this.sheet_Init.TabIndex = 11;
            tipAppearance3.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance3.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet_Init.TextTipAppearance = tipAppearance3;
            this.sheet_Init.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // defaultLabel1
            // 
            this.defaultLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultLabel1.AutoSize = true;
            this.defaultLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.defaultLabel1.Location = new System.Drawing.Point(8, 220);
            this.defaultLabel1.Name = "defaultLabel1";
            this.defaultLabel1.Size = new System.Drawing.Size(121, 12);
            this.defaultLabel1.TabIndex = 8;
            this.defaultLabel1.Text = "수문방류 인덱스 수위";
            // 
            // sheet_Index_Sheet1
            // 
            this.sheet_Index_Sheet1.Reset();
            this.sheet_Index_Sheet1.SheetName = "Sheet1";
            this.sheet_Index_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Index_Sheet1.ColumnCount = 3;
            this.sheet_Index_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Index_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "평균";
            this.sheet_Index_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "하한";
            this.sheet_Index_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "상한";
            this.sheet_Index_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Index_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Index_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Index_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Index_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Index_Sheet1.Columns.Get(0).Label = "평균";
            this.sheet_Index_Sheet1.Columns.Get(0).Width = 45F;
            this.sheet_Index_Sheet1.Columns.Get(1).Label = "하한";
            this.sheet_Index_Sheet1.Columns.Get(1).Width = 45F;
            this.sheet_Index_Sheet1.Columns.Get(2).Label = "상한";
            this.sheet_Index_Sheet1.Columns.Get(2).Width = 45F;
            this.sheet_Index_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_Index_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_Index_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Index_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_Index_Sheet1.RowHeader.Columns.Default.Resizable = true;
            this.sheet_Index_Sheet1.RowHeader.Columns.Get(0).Width = 40F;
            this.sheet_Index_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Index_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Index_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Index_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sheet_Index_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Index_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Index_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Index_Sheet1.SheetCornerStyle.Locked = false;
            this.sheet_Index_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sheet_Index_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_Index_Sheet_CellChanged);
            this.sheet_Index_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // sheet_Index
            // 
            this.sheet_Index.About = "2.5.2007.2005";
            this.sheet_Index.AccessibleDescription = "";
            this.sheet_Index.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sheet_Index.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet_Index.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.sheet_Index.Location = new System.Drawing.Point(8, 239);
            this.sheet_Index.Name = "sheet_Index";
            this.sheet_Index.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Index_Sheet1});
            this.sheet_Index.Size = new System.Drawing.Size(216, 104);
            this.sheet_Index.TabIndex = 7;
            tipAppearance4.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance4.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance4.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet_Index.TextTipAppearance = tipAppearance4;
            this.sheet_Index.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // DefaultLabel2
            // 
            this.DefaultLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DefaultLabel2.AutoSize = true;
            this.DefaultLabel2.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel2.Location = new System.Drawing.Point(224, 220);
            this.DefaultLabel2.Name = "DefaultLabel2";
            this.DefaultLabel2.Size = new System.Drawing.Size(93, 12);
            this.DefaultLabel2.TabIndex = 10;
            this.DefaultLabel2.Text = "초기 수문방류량";
            // 
            // DefaultLabel3
            // 
            this.DefaultLabel3.AutoSize = true;
            this.DefaultLabel3.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel3.Location = new System.Drawing.Point(8, 121);
            this.DefaultLabel3.Name = "DefaultLabel3";
            this.DefaultLabel3.Size = new System.Drawing.Size(85, 12);
            this.DefaultLabel3.TabIndex = 9;
            this.DefaultLabel3.Text = "주요 지점 개수";
            // 
            // OptimForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 350);
            this.Controls.Add(this.sheet_WL);
            this.Controls.Add(this.NumericUpDown);
            this.Controls.Add(this.sheet);
            this.Controls.Add(this.sheet_Init);
            this.Controls.Add(this.defaultLabel1);
            this.Controls.Add(this.sheet_Index);
            this.Controls.Add(this.DefaultLabel2);
            this.Controls.Add(this.DefaultLabel3);
            this.Name = "OptimForm";
            this.Text = "최적화 설정";
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Init_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_WL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_WL_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Init)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Index_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Index)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private FarPoint.Win.Spread.SheetView sheet_Init_Sheet1;
        private DRARODOR.Component.Sheet sheet_Init;
        private DRARODOR.Component.Sheet sheet_WL;
        public FarPoint.Win.Spread.SheetView sheet_WL_Sheet1;
        private COSFIM.Controls.NumericUpDownEx NumericUpDown;
        private DRARODOR.Component.Sheet sheet;
        private FarPoint.Win.Spread.SheetView sheet_Sheet1;
        private DRARODOR.Controls.Default.DefaultLabel defaultLabel1;
        private FarPoint.Win.Spread.SheetView sheet_Index_Sheet1;
        private DRARODOR.Component.Sheet sheet_Index;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel2;
        public DRARODOR.Controls.Default.DefaultLabel DefaultLabel3;
    }
}
