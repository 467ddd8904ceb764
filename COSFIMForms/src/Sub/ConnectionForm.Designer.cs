namespace COSFIM.Forms.Sub
{
  partial class ConnectionForm
  {
    /// <summary>
    /// 필수 디자이너 변수입니다.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 사용 중인 모든 리소스를 정리합니다.
    /// </summary>
    /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true입니다.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form 디자이너에서 생성한 코드

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
      FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
      FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType2 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
      FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType3 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
      FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType4 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
      FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType5 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
      FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType6 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
      FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType7 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
      FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType8 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
      FarPoint.Win.Spread.TipAppearance tipAppearance2 = new FarPoint.Win.Spread.TipAppearance();
      FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
      FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
      FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
      FarPoint.Win.Spread.CellType.NumberCellType numberCellType4 = new FarPoint.Win.Spread.CellType.NumberCellType();
      this.DefaultGroupBox3 = new DRARODOR.Controls.Default.DefaultGroupBox();
      this.sprMultyDam = new DRARODOR.Component.Sheet();
      this.sprMultyDam_Sheet1 = new FarPoint.Win.Spread.SheetView();
      this.button_DamDetail = new DRARODOR.Controls.Default.DefaultButton();
      this.sprOptimize = new DRARODOR.Component.Sheet();
      this.sprOptimize_Sheet1 = new FarPoint.Win.Spread.SheetView();
      this.DefaultGroupBox2 = new DRARODOR.Controls.Default.DefaultGroupBox();
      this.button_Detail = new DRARODOR.Controls.Default.DefaultButton();
      this.button_Optim = new DRARODOR.Controls.Default.DefaultButton();
      this.numericUpDown = new COSFIM.Controls.NumericUpDownEx();
      this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
      this.checkBox = new DRARODOR.Controls.Default.DefaultCheckBox();
      this.DefaultGroupBox1 = new DRARODOR.Controls.Default.DefaultGroupBox();
      this.DefaultGroupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.sprMultyDam)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sprMultyDam_Sheet1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sprOptimize)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sprOptimize_Sheet1)).BeginInit();
      this.DefaultGroupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
      this.DefaultGroupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // DefaultGroupBox3
      // 
      this.DefaultGroupBox3.Controls.Add(this.sprMultyDam);
      this.DefaultGroupBox3.Controls.Add(this.button_DamDetail);
      this.DefaultGroupBox3.ForeColor = System.Drawing.Color.Sienna;
      this.DefaultGroupBox3.Location = new System.Drawing.Point(191, 63);
      this.DefaultGroupBox3.Name = "DefaultGroupBox3";
      this.DefaultGroupBox3.Size = new System.Drawing.Size(248, 144);
      this.DefaultGroupBox3.TabIndex = 8;
      this.DefaultGroupBox3.TabStop = false;
      this.DefaultGroupBox3.Text = "다목적 댐 설정";
      // 
      // sprMultyDam
      // 
      this.sprMultyDam.About = "2.5.2007.2005";
      this.sprMultyDam.AccessibleDescription = "sprMultyDam, Sheet1, Row 0, Column 0, ";
      this.sprMultyDam.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
      this.sprMultyDam.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.sprMultyDam.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
      this.sprMultyDam.Location = new System.Drawing.Point(8, 16);
      this.sprMultyDam.Name = "sprMultyDam";
      this.sprMultyDam.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sprMultyDam_Sheet1});
      this.sprMultyDam.Size = new System.Drawing.Size(232, 100);
      this.sprMultyDam.TabIndex = 3;
      this.sprMultyDam.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
      tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
      tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
      tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
      this.sprMultyDam.TextTipAppearance = tipAppearance1;
      this.sprMultyDam.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.sprMultyDam_ButtonClicked);
      // 
      // sprMultyDam_Sheet1
      // 
      this.sprMultyDam_Sheet1.Reset();
      this.sprMultyDam_Sheet1.SheetName = "Sheet1";
      this.sprMultyDam_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
      this.sprMultyDam_Sheet1.ColumnCount = 3;
      this.sprMultyDam_Sheet1.RowCount = 5;
      this.sprMultyDam_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
      this.sprMultyDam_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.DimGray;
      this.sprMultyDam_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.DimGray;
      this.sprMultyDam_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.White;
      this.sprMultyDam_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(0, 1).Locked = true;
      this.sprMultyDam_Sheet1.Cells.Get(0, 1).Value = "연계운영 여부";
      this.sprMultyDam_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.Color.DimGray;
      this.sprMultyDam_Sheet1.Cells.Get(0, 2).ForeColor = System.Drawing.Color.White;
      this.sprMultyDam_Sheet1.Cells.Get(0, 2).Locked = true;
      this.sprMultyDam_Sheet1.Cells.Get(0, 2).Value = "여수로 방류";
      this.sprMultyDam_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.DimGray;
      this.sprMultyDam_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.White;
      this.sprMultyDam_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(1, 0).Value = "소양강댐";
      this.sprMultyDam_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(1, 1).CellType = checkBoxCellType1;
      this.sprMultyDam_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(1, 2).CellType = checkBoxCellType2;
      this.sprMultyDam_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.DimGray;
      this.sprMultyDam_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.White;
      this.sprMultyDam_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(2, 0).Value = "충주댐";
      this.sprMultyDam_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(2, 1).CellType = checkBoxCellType3;
      this.sprMultyDam_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(2, 2).CellType = checkBoxCellType4;
      this.sprMultyDam_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.DimGray;
      this.sprMultyDam_Sheet1.Cells.Get(3, 0).ForeColor = System.Drawing.Color.White;
      this.sprMultyDam_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(3, 0).Value = "횡성댐";
      this.sprMultyDam_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(3, 1).CellType = checkBoxCellType5;
      this.sprMultyDam_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(3, 2).CellType = checkBoxCellType6;
      this.sprMultyDam_Sheet1.Cells.Get(4, 0).BackColor = System.Drawing.Color.DimGray;
      this.sprMultyDam_Sheet1.Cells.Get(4, 0).ForeColor = System.Drawing.Color.White;
      this.sprMultyDam_Sheet1.Cells.Get(4, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(4, 0).Value = "화천댐";
      this.sprMultyDam_Sheet1.Cells.Get(4, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(4, 1).CellType = checkBoxCellType7;
      this.sprMultyDam_Sheet1.Cells.Get(4, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(4, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprMultyDam_Sheet1.Cells.Get(4, 2).CellType = checkBoxCellType8;
      this.sprMultyDam_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
      this.sprMultyDam_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(107, 105, 107);
      this.sprMultyDam_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
      this.sprMultyDam_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
      this.sprMultyDam_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
      this.sprMultyDam_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
      this.sprMultyDam_Sheet1.Columns.Default.Resizable = false;
      this.sprMultyDam_Sheet1.Columns.Get(0).Width = 55F;
      this.sprMultyDam_Sheet1.Columns.Get(1).Width = 80F;
      this.sprMultyDam_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprMultyDam_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprMultyDam_Sheet1.Columns.Get(2).Width = 80F;
      this.sprMultyDam_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
      this.sprMultyDam_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
      this.sprMultyDam_Sheet1.DefaultStyle.Locked = false;
      this.sprMultyDam_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
      this.sprMultyDam_Sheet1.FrozenRowCount = 1;
      this.sprMultyDam_Sheet1.RowHeader.Columns.Default.Resizable = false;
      this.sprMultyDam_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(107, 105, 107);
      this.sprMultyDam_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
      this.sprMultyDam_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
      this.sprMultyDam_Sheet1.RowHeader.DefaultStyle.Locked = false;
      this.sprMultyDam_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
      this.sprMultyDam_Sheet1.RowHeader.Rows.Default.Resizable = false;
      this.sprMultyDam_Sheet1.Rows.Default.Resizable = false;
      this.sprMultyDam_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(107, 105, 107);
      this.sprMultyDam_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
      this.sprMultyDam_Sheet1.SheetCornerStyle.Locked = false;
      this.sprMultyDam_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
      this.sprMultyDam_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
      this.sprMultyDam.SetViewportTopRow(0, 1);
      // 
      // button_DamDetail
      // 
      this.button_DamDetail.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.button_DamDetail.Location = new System.Drawing.Point(8, 118);
      this.button_DamDetail.Name = "button_DamDetail";
      this.button_DamDetail.Size = new System.Drawing.Size(128, 23);
      this.button_DamDetail.TabIndex = 1;
      this.button_DamDetail.Text = "저수댐 세부 설정";
      this.button_DamDetail.Click += new System.EventHandler(this.button_DamDetail_Click);
      // 
      // sprOptimize
      // 
      this.sprOptimize.About = "2.5.2007.2005";
      this.sprOptimize.AccessibleDescription = "";
      this.sprOptimize.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
      this.sprOptimize.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.sprOptimize.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
      this.sprOptimize.Location = new System.Drawing.Point(8, 16);
      this.sprOptimize.Name = "sprOptimize";
      this.sprOptimize.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sprOptimize_Sheet1});
      this.sprOptimize.Size = new System.Drawing.Size(160, 120);
      this.sprOptimize.TabIndex = 1;
      tipAppearance2.BackColor = System.Drawing.SystemColors.Info;
      tipAppearance2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
      tipAppearance2.ForeColor = System.Drawing.SystemColors.InfoText;
      this.sprOptimize.TextTipAppearance = tipAppearance2;
      this.sprOptimize.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
      this.sprOptimize.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.sprOptimize_Change);
      // 
      // sprOptimize_Sheet1
      // 
      this.sprOptimize_Sheet1.Reset();
      this.sprOptimize_Sheet1.SheetName = "Sheet1";
      this.sprOptimize_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
      this.sprOptimize_Sheet1.ColumnCount = 2;
      this.sprOptimize_Sheet1.RowCount = 6;
      this.sprOptimize_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
      this.sprOptimize_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.DimGray;
      this.sprOptimize_Sheet1.Cells.Get(0, 0).ColumnSpan = 2;
      this.sprOptimize_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
      this.sprOptimize_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.White;
      this.sprOptimize_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(0, 0).Locked = true;
      this.sprOptimize_Sheet1.Cells.Get(0, 0).ParseFormatString = "G";
      this.sprOptimize_Sheet1.Cells.Get(0, 0).Value = "댐";
      this.sprOptimize_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.DimGray;
      this.sprOptimize_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.FromArgb(194, 4, 0);
      this.sprOptimize_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(0, 1).Locked = true;
      this.sprOptimize_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.DimGray;
      this.sprOptimize_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.White;
      this.sprOptimize_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(1, 0).Locked = true;
      this.sprOptimize_Sheet1.Cells.Get(1, 0).ParseFormatString = "G";
      this.sprOptimize_Sheet1.Cells.Get(1, 0).Value = "방류증가율(%)";
      this.sprOptimize_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.DimGray;
      this.sprOptimize_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.White;
      this.sprOptimize_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(1, 1).Locked = true;
      this.sprOptimize_Sheet1.Cells.Get(1, 1).ParseFormatString = "G";
      this.sprOptimize_Sheet1.Cells.Get(1, 1).Value = "수위증가량(m)";
      this.sprOptimize_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      numberCellType1.DecimalPlaces = 3;
      this.sprOptimize_Sheet1.Cells.Get(2, 0).CellType = numberCellType1;
      this.sprOptimize_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(2, 0).Value = 25;
      this.sprOptimize_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      numberCellType2.DecimalPlaces = 3;
      this.sprOptimize_Sheet1.Cells.Get(2, 1).CellType = numberCellType2;
      this.sprOptimize_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(2, 1).Value = 0.5;
      this.sprOptimize_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.DimGray;
      this.sprOptimize_Sheet1.Cells.Get(3, 0).ColumnSpan = 2;
      this.sprOptimize_Sheet1.Cells.Get(3, 0).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
      this.sprOptimize_Sheet1.Cells.Get(3, 0).ForeColor = System.Drawing.Color.White;
      this.sprOptimize_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(3, 0).Locked = true;
      this.sprOptimize_Sheet1.Cells.Get(3, 0).ParseFormatString = "G";
      this.sprOptimize_Sheet1.Cells.Get(3, 0).Value = "조절지점 목표유량";
      this.sprOptimize_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(3, 1).BackColor = System.Drawing.Color.DimGray;
      this.sprOptimize_Sheet1.Cells.Get(3, 1).ForeColor = System.Drawing.Color.FromArgb(194, 4, 0);
      this.sprOptimize_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(3, 1).Locked = true;
      this.sprOptimize_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(4, 0).BackColor = System.Drawing.Color.DimGray;
      this.sprOptimize_Sheet1.Cells.Get(4, 0).ForeColor = System.Drawing.Color.White;
      this.sprOptimize_Sheet1.Cells.Get(4, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(4, 0).Locked = true;
      this.sprOptimize_Sheet1.Cells.Get(4, 0).ParseFormatString = "G";
      this.sprOptimize_Sheet1.Cells.Get(4, 0).Value = "증가량(㎥/s)";
      this.sprOptimize_Sheet1.Cells.Get(4, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(4, 1).BackColor = System.Drawing.Color.DimGray;
      this.sprOptimize_Sheet1.Cells.Get(4, 1).ForeColor = System.Drawing.Color.White;
      this.sprOptimize_Sheet1.Cells.Get(4, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(4, 1).Locked = true;
      this.sprOptimize_Sheet1.Cells.Get(4, 1).ParseFormatString = "G";
      this.sprOptimize_Sheet1.Cells.Get(4, 1).Value = "증가율(X배)";
      this.sprOptimize_Sheet1.Cells.Get(4, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      numberCellType3.DecimalPlaces = 3;
      this.sprOptimize_Sheet1.Cells.Get(5, 0).CellType = numberCellType3;
      this.sprOptimize_Sheet1.Cells.Get(5, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(5, 0).Value = 1000;
      this.sprOptimize_Sheet1.Cells.Get(5, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      numberCellType4.DecimalPlaces = 3;
      this.sprOptimize_Sheet1.Cells.Get(5, 1).CellType = numberCellType4;
      this.sprOptimize_Sheet1.Cells.Get(5, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.sprOptimize_Sheet1.Cells.Get(5, 1).Value = 1;
      this.sprOptimize_Sheet1.Cells.Get(5, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.sprOptimize_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
      this.sprOptimize_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(107, 105, 107);
      this.sprOptimize_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
      this.sprOptimize_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
      this.sprOptimize_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
      this.sprOptimize_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
      this.sprOptimize_Sheet1.Columns.Default.Resizable = false;
      this.sprOptimize_Sheet1.Columns.Get(0).Width = 80F;
      this.sprOptimize_Sheet1.Columns.Get(1).Width = 80F;
      this.sprOptimize_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
      this.sprOptimize_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
      this.sprOptimize_Sheet1.DefaultStyle.Locked = false;
      this.sprOptimize_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
      this.sprOptimize_Sheet1.RowHeader.Columns.Default.Resizable = false;
      this.sprOptimize_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(107, 105, 107);
      this.sprOptimize_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
      this.sprOptimize_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
      this.sprOptimize_Sheet1.RowHeader.DefaultStyle.Locked = false;
      this.sprOptimize_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
      this.sprOptimize_Sheet1.RowHeader.Rows.Default.Resizable = false;
      this.sprOptimize_Sheet1.Rows.Default.Resizable = false;
      this.sprOptimize_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(107, 105, 107);
      this.sprOptimize_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
      this.sprOptimize_Sheet1.SheetCornerStyle.Locked = false;
      this.sprOptimize_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
      this.sprOptimize_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
      // 
      // DefaultGroupBox2
      // 
      this.DefaultGroupBox2.Controls.Add(this.sprOptimize);
      this.DefaultGroupBox2.ForeColor = System.Drawing.Color.Sienna;
      this.DefaultGroupBox2.Location = new System.Drawing.Point(7, 63);
      this.DefaultGroupBox2.Name = "DefaultGroupBox2";
      this.DefaultGroupBox2.Size = new System.Drawing.Size(176, 144);
      this.DefaultGroupBox2.TabIndex = 7;
      this.DefaultGroupBox2.TabStop = false;
      this.DefaultGroupBox2.Text = "최적화 계수 설정";
      // 
      // button_Detail
      // 
      this.button_Detail.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.button_Detail.ForeColor = System.Drawing.Color.Sienna;
      this.button_Detail.Location = new System.Drawing.Point(311, 15);
      this.button_Detail.Name = "button_Detail";
      this.button_Detail.Size = new System.Drawing.Size(128, 40);
      this.button_Detail.TabIndex = 6;
      this.button_Detail.Text = "제어지점 세부 설정";
      this.button_Detail.Click += new System.EventHandler(this.button_Detail_Click);
      // 
      // button_Optim
      // 
      this.button_Optim.Enabled = false;
      this.button_Optim.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.button_Optim.Location = new System.Drawing.Point(128, 16);
      this.button_Optim.Name = "button_Optim";
      this.button_Optim.Size = new System.Drawing.Size(48, 23);
      this.button_Optim.TabIndex = 1;
      this.button_Optim.Text = "설정";
      this.button_Optim.Click += new System.EventHandler(this.button_Optim_Click);
      // 
      // numericUpDown
      // 
      this.numericUpDown.Location = new System.Drawing.Point(240, 16);
      this.numericUpDown.Name = "numericUpDown";
      this.numericUpDown.Size = new System.Drawing.Size(48, 21);
      this.numericUpDown.TabIndex = 3;
      this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
      // 
      // DefaultLabel1
      // 
      this.DefaultLabel1.AutoSize = true;
      this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
      this.DefaultLabel1.Location = new System.Drawing.Point(176, 19);
      this.DefaultLabel1.Name = "DefaultLabel1";
      this.DefaultLabel1.Size = new System.Drawing.Size(63, 12);
      this.DefaultLabel1.TabIndex = 2;
      this.DefaultLabel1.Text = "Time Step";
      // 
      // checkBox
      // 
      this.checkBox.ForeColor = System.Drawing.Color.Sienna;
      this.checkBox.Location = new System.Drawing.Point(16, 16);
      this.checkBox.Name = "checkBox";
      this.checkBox.Size = new System.Drawing.Size(120, 24);
      this.checkBox.TabIndex = 0;
      this.checkBox.Text = "최적 방류량 산정";
      this.checkBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // DefaultGroupBox1
      // 
      this.DefaultGroupBox1.Controls.Add(this.button_Optim);
      this.DefaultGroupBox1.Controls.Add(this.numericUpDown);
      this.DefaultGroupBox1.Controls.Add(this.DefaultLabel1);
      this.DefaultGroupBox1.Controls.Add(this.checkBox);
      this.DefaultGroupBox1.ForeColor = System.Drawing.Color.Sienna;
      this.DefaultGroupBox1.Location = new System.Drawing.Point(7, 7);
      this.DefaultGroupBox1.Name = "DefaultGroupBox1";
      this.DefaultGroupBox1.Size = new System.Drawing.Size(296, 48);
      this.DefaultGroupBox1.TabIndex = 5;
      this.DefaultGroupBox1.TabStop = false;
      this.DefaultGroupBox1.Text = "모형 설정";
      // 
      // ConnectionForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(446, 214);
      this.Controls.Add(this.DefaultGroupBox3);
      this.Controls.Add(this.DefaultGroupBox2);
      this.Controls.Add(this.button_Detail);
      this.Controls.Add(this.DefaultGroupBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.MaximizeBox = false;
      this.Name = "ConnectionForm";
      this.Text = "연계 설정";
      this.DefaultGroupBox3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.sprMultyDam)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sprMultyDam_Sheet1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sprOptimize)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sprOptimize_Sheet1)).EndInit();
      this.DefaultGroupBox2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
      this.DefaultGroupBox1.ResumeLayout(false);
      this.DefaultGroupBox1.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private DRARODOR.Controls.Default.DefaultGroupBox DefaultGroupBox3;
    private DRARODOR.Component.Sheet sprMultyDam;
    private FarPoint.Win.Spread.SheetView sprMultyDam_Sheet1;
    private DRARODOR.Controls.Default.DefaultButton button_DamDetail;
    private DRARODOR.Component.Sheet sprOptimize;
    private FarPoint.Win.Spread.SheetView sprOptimize_Sheet1;
    private DRARODOR.Controls.Default.DefaultGroupBox DefaultGroupBox2;
    private DRARODOR.Controls.Default.DefaultButton button_Detail;
    private DRARODOR.Controls.Default.DefaultButton button_Optim;
    private COSFIM.Controls.NumericUpDownEx numericUpDown;
    private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
    private DRARODOR.Controls.Default.DefaultCheckBox checkBox;
    private DRARODOR.Controls.Default.DefaultGroupBox DefaultGroupBox1;
  }
}
