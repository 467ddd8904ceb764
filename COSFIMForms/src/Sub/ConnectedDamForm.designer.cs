namespace COSFIM.Forms.Sub
{
	internal partial class ConnectedDamForm
	{
		private void InitializeComponent()
		{
			this.spr = new DRARODOR.Component.Sheet();
			this.spr_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.sprRPRIOR = new DRARODOR.Component.Sheet();
			this.sprRPRIOR_Sheet1 = new FarPoint.Win.Spread.SheetView();
			FarPoint.Win.Spread.TipAppearance _TipApp0 = new FarPoint.Win.Spread.TipAppearance();
			FarPoint.Win.Spread.CellType.TextCellType _TestCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.TipAppearance _TipApp1 = new FarPoint.Win.Spread.TipAppearance();
			((System.ComponentModel.ISupportInitialize)(this.spr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spr_Sheet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sprRPRIOR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sprRPRIOR_Sheet1)).BeginInit();
			this.SuspendLayout();
			// 
			// spr
			// 
			this.spr.About = "2.5.2007.2005";
			this.spr.AccessibleDescription = "";
			this.spr.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Top);
			this.spr.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.spr.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.spr.Location = new System.Drawing.Point(7, 12);
			this.spr.Name = "spr";
			this.spr.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
			this.spr.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
																																			 this.spr_Sheet1});
			this.spr.Size = new System.Drawing.Size(436, 240);
			this.spr.TabIndex = 8;
			_TipApp0.BackColor = System.Drawing.SystemColors.Info;
			_TipApp0.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			_TipApp0.ForeColor = System.Drawing.SystemColors.InfoText;
			this.spr.TextTipAppearance = _TipApp0;
			this.spr.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			// 
			// spr_Sheet1
			// 
			this.spr_Sheet1.Reset();
			this.spr_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.spr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.spr_Sheet1.ColumnCount = 6;
			this.spr_Sheet1.RowCount = 11;
			this.spr_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
			this.spr_Sheet1.Cells.Get(0,0).BackColor = System.Drawing.Color.DimGray;
			this.spr_Sheet1.Cells.Get(0,0).ColumnSpan = 2;
			this.spr_Sheet1.Cells.Get(0,0).Locked = true;
			this.spr_Sheet1.Cells.Get(0,2).BackColor = System.Drawing.Color.DimGray;
			this.spr_Sheet1.Cells.Get(0,2).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(0,2).Locked = true;
			this.spr_Sheet1.Cells.Get(0,2).ParseFormatString = "G";
			this.spr_Sheet1.Cells.Get(0,2).Value = "소양강댐";
			this.spr_Sheet1.Cells.Get(0,3).BackColor = System.Drawing.Color.DimGray;
			this.spr_Sheet1.Cells.Get(0,3).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(0,3).Locked = true;
			this.spr_Sheet1.Cells.Get(0,3).ParseFormatString = "G";
			this.spr_Sheet1.Cells.Get(0,3).Value = "충주댐";
			this.spr_Sheet1.Cells.Get(0,4).BackColor = System.Drawing.Color.DimGray;
			this.spr_Sheet1.Cells.Get(0,4).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(0,4).Locked = true;
			this.spr_Sheet1.Cells.Get(0,4).ParseFormatString = "G";
			this.spr_Sheet1.Cells.Get(0,4).Value = "횡성댐";
			this.spr_Sheet1.Cells.Get(0,5).BackColor = System.Drawing.Color.DimGray;
			this.spr_Sheet1.Cells.Get(0,5).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(0,5).Locked = true;
			this.spr_Sheet1.Cells.Get(0,5).ParseFormatString = "G";
			this.spr_Sheet1.Cells.Get(0,5).Value = "화천댐";
			this.spr_Sheet1.Cells.Get(1,0).BackColor = System.Drawing.Color.DimGray;
			_TestCellType2.Multiline = true;
			_TestCellType2.WordWrap = true;
			this.spr_Sheet1.Cells.Get(1,0).CellType = _TestCellType2;
			this.spr_Sheet1.Cells.Get(1,0).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(1,0).Locked = true;
			this.spr_Sheet1.Cells.Get(1,0).RowSpan = 3;
			this.spr_Sheet1.Cells.Get(1,0).Value = "인덱스 수위";
			this.spr_Sheet1.Cells.Get(1,1).BackColor = System.Drawing.Color.DimGray;
			this.spr_Sheet1.Cells.Get(1,1).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(1,1).Locked = true;
			this.spr_Sheet1.Cells.Get(1,1).ParseFormatString = "G";
			this.spr_Sheet1.Cells.Get(1,1).Value = "하류";
			this.spr_Sheet1.Cells.Get(2,0).BackColor = System.Drawing.Color.DimGray;
			this.spr_Sheet1.Cells.Get(2,0).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(2,0).Locked = true;
			this.spr_Sheet1.Cells.Get(2,1).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.spr_Sheet1.Cells.Get(2,1).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(2,1).Locked = true;
			this.spr_Sheet1.Cells.Get(2,1).ParseFormatString = "G";
			this.spr_Sheet1.Cells.Get(2,1).Value = "상시발전";
			this.spr_Sheet1.Cells.Get(3,0).BackColor = System.Drawing.Color.DimGray;
			this.spr_Sheet1.Cells.Get(3,0).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(3,0).Locked = true;
			this.spr_Sheet1.Cells.Get(3,1).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.spr_Sheet1.Cells.Get(3,1).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(3,1).Locked = true;
			this.spr_Sheet1.Cells.Get(3,1).ParseFormatString = "G";
			this.spr_Sheet1.Cells.Get(3,1).Value = "여수로방류";
			this.spr_Sheet1.Cells.Get(4,0).BackColor = System.Drawing.Color.DimGray;
			this.spr_Sheet1.Cells.Get(4,0).ColumnSpan = 2;
			this.spr_Sheet1.Cells.Get(4,0).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(4,0).Locked = true;
			this.spr_Sheet1.Cells.Get(4,0).ParseFormatString = "G";
			this.spr_Sheet1.Cells.Get(4,0).Value = "유입량 대비 방류율";
			this.spr_Sheet1.Cells.Get(5,0).BackColor = System.Drawing.Color.DimGray;
			this.spr_Sheet1.Cells.Get(5,0).ColumnSpan = 2;
			this.spr_Sheet1.Cells.Get(5,0).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(5,0).Locked = true;
			this.spr_Sheet1.Cells.Get(5,0).ParseFormatString = "G";
			this.spr_Sheet1.Cells.Get(5,0).Value = "운영 상한 수위(EL.m)";
			this.spr_Sheet1.Cells.Get(6,0).BackColor = System.Drawing.Color.DimGray;
			this.spr_Sheet1.Cells.Get(6,0).ColumnSpan = 2;
			this.spr_Sheet1.Cells.Get(6,0).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(6,0).Locked = true;
			this.spr_Sheet1.Cells.Get(6,0).ParseFormatString = "G";
			this.spr_Sheet1.Cells.Get(6,0).Value = "최소 여수로 방류량(㎥/s)";
			this.spr_Sheet1.Cells.Get(7,0).BackColor = System.Drawing.Color.DimGray;
			this.spr_Sheet1.Cells.Get(7,0).ColumnSpan = 2;
			this.spr_Sheet1.Cells.Get(7,0).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(7,0).Locked = true;
			this.spr_Sheet1.Cells.Get(7,0).ParseFormatString = "G";
			this.spr_Sheet1.Cells.Get(7,0).Value = "상시 발전 방류량(㎥/s)";
			this.spr_Sheet1.Cells.Get(8,0).BackColor = System.Drawing.Color.DimGray;
			this.spr_Sheet1.Cells.Get(8,0).ColumnSpan = 2;
			this.spr_Sheet1.Cells.Get(8,0).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(8,0).Locked = true;
			this.spr_Sheet1.Cells.Get(8,0).ParseFormatString = "G";
			this.spr_Sheet1.Cells.Get(8,0).Value = "이산화 시간(hr)";
			this.spr_Sheet1.Cells.Get(9,0).BackColor = System.Drawing.Color.DimGray;
			this.spr_Sheet1.Cells.Get(9,0).ColumnSpan = 2;
			this.spr_Sheet1.Cells.Get(9,0).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(9,0).Locked = true;
			this.spr_Sheet1.Cells.Get(9,0).ParseFormatString = "G";
			this.spr_Sheet1.Cells.Get(9,0).Value = "이산화 최소 유량(㎥/s)";
			this.spr_Sheet1.Cells.Get(10,0).BackColor = System.Drawing.Color.DimGray;
			this.spr_Sheet1.Cells.Get(10,0).ColumnSpan = 2;
			this.spr_Sheet1.Cells.Get(10,0).ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.Cells.Get(10,0).Locked = true;
			this.spr_Sheet1.Cells.Get(10,0).ParseFormatString = "G";
			this.spr_Sheet1.Cells.Get(10,0).Value = "목표수위(EL.m)";
			this.spr_Sheet1.ColumnHeader.Cells.Get(0,0).Value = "-";
			this.spr_Sheet1.ColumnHeader.Cells.Get(0,2).Value = "소양강댐";
			this.spr_Sheet1.ColumnHeader.Cells.Get(0,3).Value = "충주댐";
			this.spr_Sheet1.ColumnHeader.Cells.Get(0,4).Value = "횡성댐";
			this.spr_Sheet1.ColumnHeader.Cells.Get(0,5).Value = "화천댐";
			this.spr_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.spr_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.spr_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.spr_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.spr_Sheet1.Columns.Get(0).Label = "-";
			this.spr_Sheet1.Columns.Get(0).Resizable = false;
			this.spr_Sheet1.Columns.Get(0).Width = 58F;
			this.spr_Sheet1.Columns.Get(1).Resizable = false;
			this.spr_Sheet1.Columns.Get(1).Width = 97F;
			this.spr_Sheet1.Columns.Get(2).Label = "소양강댐";
			this.spr_Sheet1.Columns.Get(2).Resizable = false;
			this.spr_Sheet1.Columns.Get(2).Width = 70F;
			this.spr_Sheet1.Columns.Get(3).Label = "충주댐";
			this.spr_Sheet1.Columns.Get(3).Resizable = false;
			this.spr_Sheet1.Columns.Get(3).Width = 70F;
			this.spr_Sheet1.Columns.Get(4).Label = "횡성댐";
			this.spr_Sheet1.Columns.Get(4).Resizable = false;
			this.spr_Sheet1.Columns.Get(4).Width = 70F;
			this.spr_Sheet1.Columns.Get(5).Label = "화천댐";
			this.spr_Sheet1.Columns.Get(5).Resizable = false;
			this.spr_Sheet1.Columns.Get(5).Width = 70F;
			this.spr_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			this.spr_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
			this.spr_Sheet1.DefaultStyle.Locked = false;
			this.spr_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.spr_Sheet1.FrozenColumnCount = 2;
			this.spr_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.spr_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.spr_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.spr_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.RowHeader.DefaultStyle.Locked = false;
			this.spr_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.spr_Sheet1.Rows.Get(0).Resizable = false;
			this.spr_Sheet1.Rows.Get(1).Resizable = false;
			this.spr_Sheet1.Rows.Get(2).Resizable = false;
			this.spr_Sheet1.Rows.Get(3).Resizable = false;
			this.spr_Sheet1.Rows.Get(4).Resizable = false;
			this.spr_Sheet1.Rows.Get(5).Resizable = false;
			this.spr_Sheet1.Rows.Get(6).Resizable = false;
			this.spr_Sheet1.Rows.Get(7).Resizable = false;
			this.spr_Sheet1.Rows.Get(8).Resizable = false;
			this.spr_Sheet1.Rows.Get(9).Resizable = false;
			this.spr_Sheet1.Rows.Get(10).Resizable = false;
			this.spr_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.spr_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
			this.spr_Sheet1.SheetCornerStyle.Locked = false;
			this.spr_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			this.spr_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.spr_Change);
			this.spr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.spr.SetViewportLeftColumn(0, 2);
			this.spr.SetActiveViewport(0, -1);
			// 
			// sprRPRIOR
			// 
			this.sprRPRIOR.About = "2.5.2007.2005";
			this.sprRPRIOR.AccessibleDescription = "";
			this.sprRPRIOR.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
			this.sprRPRIOR.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.sprRPRIOR.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.sprRPRIOR.Location = new System.Drawing.Point(7, 260);
			this.sprRPRIOR.Name = "sprRPRIOR";
			this.sprRPRIOR.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
																																							 this.sprRPRIOR_Sheet1});
			this.sprRPRIOR.Size = new System.Drawing.Size(436, 136);
			this.sprRPRIOR.TabIndex = 9;
			_TipApp1.BackColor = System.Drawing.SystemColors.Info;
			_TipApp1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			_TipApp1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.sprRPRIOR.TextTipAppearance = _TipApp1;
			// 
			// sprRPRIOR_Sheet1
			// 
			this.sprRPRIOR_Sheet1.Reset();
			this.sprRPRIOR_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.sprRPRIOR_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.sprRPRIOR_Sheet1.ColumnCount = 4;
			this.sprRPRIOR_Sheet1.RowCount = 1;
			this.sprRPRIOR_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
			this.sprRPRIOR_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sprRPRIOR_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sprRPRIOR_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sprRPRIOR_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.sprRPRIOR_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sprRPRIOR_Sheet1.Columns.Get(0).Width = 70F;
			this.sprRPRIOR_Sheet1.Columns.Get(1).Width = 70F;
			this.sprRPRIOR_Sheet1.Columns.Get(2).Width = 70F;
			this.sprRPRIOR_Sheet1.Columns.Get(3).Width = 70F;
			this.sprRPRIOR_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			this.sprRPRIOR_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
			this.sprRPRIOR_Sheet1.DefaultStyle.Locked = false;
			this.sprRPRIOR_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.sprRPRIOR_Sheet1.RowHeader.Cells.Get(0,0).Value = "의사결정 시간";
			this.sprRPRIOR_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.sprRPRIOR_Sheet1.RowHeader.Columns.Get(0).Width = 102F;
			this.sprRPRIOR_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sprRPRIOR_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sprRPRIOR_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sprRPRIOR_Sheet1.RowHeader.DefaultStyle.Locked = false;
			this.sprRPRIOR_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sprRPRIOR_Sheet1.Rows.Get(0).ForeColor = System.Drawing.Color.Black;
			this.sprRPRIOR_Sheet1.Rows.Get(0).Height = 22F;
			this.sprRPRIOR_Sheet1.Rows.Get(0).Label = "의사결정 시간";
			this.sprRPRIOR_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sprRPRIOR_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
			this.sprRPRIOR_Sheet1.SheetCornerStyle.Locked = false;
			this.sprRPRIOR_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			this.sprRPRIOR_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sprRPRIOR_Change);
			this.sprRPRIOR_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// ConnectedDamForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(450, 408);
			this.Controls.Add(this.sprRPRIOR);
			this.Controls.Add(this.spr);
			this.Name = "ConnectedDamForm";
			this.Text = "저수댐 세부 설정";
			((System.ComponentModel.ISupportInitialize)(this.spr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spr_Sheet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sprRPRIOR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sprRPRIOR_Sheet1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
