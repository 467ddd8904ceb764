namespace FLDWAV.Forms
{
    partial class AnalysisForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            this.sheet_Analyze_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.sheet_Analyze = new DRARODOR.Component.Sheet();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Analyze_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Analyze)).BeginInit();
            this.SuspendLayout();
            // 
            // sheet_Analyze_Sheet1
            // 
            this.sheet_Analyze_Sheet1.Reset();
            this.sheet_Analyze_Sheet1.SheetName = "Sheet1";
            this.sheet_Analyze_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Analyze_Sheet1.ColumnCount = 6;
            this.sheet_Analyze_Sheet1.RowCount = 4;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 0).ColumnSpan = 2;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 0).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 0).Value = "단면";
            this.sheet_Analyze_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 1).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 2).ColumnSpan = 2;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 2).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 2).Value = "수위";
            this.sheet_Analyze_Sheet1.Cells.Get(0, 3).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 3).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 4).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 4).ColumnSpan = 2;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 4).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 4).Value = "유량 및 유속";
            this.sheet_Analyze_Sheet1.Cells.Get(0, 5).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 5).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 0).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 0).Value = "번호";
            this.sheet_Analyze_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_Analyze_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 1).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 2).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 2).Value = "최심하상고(EL.m)";
            this.sheet_Analyze_Sheet1.Cells.Get(1, 3).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_Analyze_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 3).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 4).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 4).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 4).Value = "최대유량(㎥/sec)";
            this.sheet_Analyze_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.Color.White;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 5).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 5).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.SystemColors.Control;
            textCellType1.Multiline = true;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 0).CellType = textCellType1;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 0).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 0).Value = "거리(km)";
            this.sheet_Analyze_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_Analyze_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 1).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 2).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 2).Value = "최고수위(EL.m)";
            this.sheet_Analyze_Sheet1.Cells.Get(2, 3).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_Analyze_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 3).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 4).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 4).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 4).Value = "최대유속(m/sec)";
            this.sheet_Analyze_Sheet1.Cells.Get(2, 5).BackColor = System.Drawing.Color.White;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 5).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 5).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 0).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 0).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 0).Value = "월류여부";
            this.sheet_Analyze_Sheet1.Cells.Get(3, 1).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_Analyze_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 1).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 2).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 2).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 2).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 2).Value = "발생일시";
            this.sheet_Analyze_Sheet1.Cells.Get(3, 3).BackColor = System.Drawing.Color.White;
            textCellType2.Multiline = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 3).CellType = textCellType2;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 3).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_Analyze_Sheet1.Cells.Get(3, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 3).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 4).BackColor = System.Drawing.SystemColors.Control;
            textCellType3.Multiline = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 4).CellType = textCellType3;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 4).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 4).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 4).Value = "발생일시";
            this.sheet_Analyze_Sheet1.Cells.Get(3, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 5).BackColor = System.Drawing.Color.White;
            textCellType4.Multiline = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 5).CellType = textCellType4;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 5).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 5).Locked = true;
            this.sheet_Analyze_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
            this.sheet_Analyze_Sheet1.ColumnHeader.Visible = false;
            this.sheet_Analyze_Sheet1.Columns.Default.Resizable = false;
            this.sheet_Analyze_Sheet1.Columns.Get(0).Width = 55F;
            this.sheet_Analyze_Sheet1.Columns.Get(2).Width = 110F;
            this.sheet_Analyze_Sheet1.Columns.Get(3).Width = 65F;
            this.sheet_Analyze_Sheet1.Columns.Get(4).Width = 100F;
            this.sheet_Analyze_Sheet1.Columns.Get(5).Width = 65F;
            this.sheet_Analyze_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Analyze_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_Analyze_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_Analyze_Sheet1.RowHeader.Rows.Default.Resizable = false;
            this.sheet_Analyze_Sheet1.RowHeader.Visible = false;
            this.sheet_Analyze_Sheet1.Rows.Default.Resizable = false;
            this.sheet_Analyze_Sheet1.Rows.Get(0).Height = 25F;
            this.sheet_Analyze_Sheet1.Rows.Get(1).Height = 25F;
            this.sheet_Analyze_Sheet1.Rows.Get(2).Height = 25F;
            this.sheet_Analyze_Sheet1.Rows.Get(3).Height = 25F;
            this.sheet_Analyze_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // sheet_Analyze
            // 
            this.sheet_Analyze.About = "2.5.2007.2005";
            this.sheet_Analyze.AccessibleDescription = "sheet_Analyze, Sheet1, Row 0, Column 0, 단면";
            this.sheet_Analyze.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.sheet_Analyze.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sheet_Analyze.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sheet_Analyze.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet_Analyze.Location = new System.Drawing.Point(0, 0);
            this.sheet_Analyze.Name = "sheet_Analyze";
            this.sheet_Analyze.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.sheet_Analyze_Sheet1 });
            this.sheet_Analyze.Size = new System.Drawing.Size(455, 100);
            this.sheet_Analyze.TabIndex = 17;
            this.sheet_Analyze.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet_Analyze.TextTipAppearance = tipAppearance1;
            this.sheet_Analyze.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // AnalysisForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 100);
            this.Controls.Add(this.sheet_Analyze);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "AnalysisForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "분석 결과 요약 화면";
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Analyze_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Analyze)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private FarPoint.Win.Spread.SheetView sheet_Analyze_Sheet1;
        private DRARODOR.Component.Sheet sheet_Analyze;
    }
}
