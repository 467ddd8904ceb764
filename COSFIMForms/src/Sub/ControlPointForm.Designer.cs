using System; using System.Collections.Generic; using System.Text;
namespace COSFIM.Forms.Sub
{
    partial class ControlPointForm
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

        #region Windows 폼 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.spr = new DRARODOR.Component.Sheet();
            this.spr_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.checkBox_UseControlPoint = new DRARODOR.Controls.Default.DefaultCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.spr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spr_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // spr
            // 
            this.spr.About = "2.5.2007.2005";
            this.spr.AccessibleDescription = "spr, Sheet1, Row 0, Column 0, ";
            this.spr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.spr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.spr.Location = new System.Drawing.Point(8, 32);
            this.spr.Name = "spr";
            this.spr.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.spr.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spr_Sheet1});
            this.spr.Size = new System.Drawing.Size(416, 160);
            this.spr.TabIndex = 2;
            this.spr.TextTipAppearance = new FarPoint.Win.Spread.TipAppearance(new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129))), System.Drawing.SystemColors.InfoText, System.Drawing.SystemColors.Info);
            // 
            // spr_Sheet1
            // 
            this.spr_Sheet1.Reset();
            this.spr_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.spr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.spr_Sheet1.ColumnCount = 7;
            this.spr_Sheet1.RowCount = 7;
            this.spr_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.spr_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(0, 0).ColumnSpan = 2;
            this.spr_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(0, 0).Locked = true;
            this.spr_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(0, 1).Locked = true;
            this.spr_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(0, 2).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(0, 2).Locked = true;
            this.spr_Sheet1.Cells.Get(0, 2).Value = "여주";
            this.spr_Sheet1.Cells.Get(0, 3).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(0, 3).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(0, 3).Locked = true;
            this.spr_Sheet1.Cells.Get(0, 3).Value = "청평";
            this.spr_Sheet1.Cells.Get(0, 4).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(0, 4).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(0, 4).Locked = true;
            this.spr_Sheet1.Cells.Get(0, 4).Value = "팔당댐 상류";
            this.spr_Sheet1.Cells.Get(0, 5).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(0, 5).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(0, 5).Locked = true;
            this.spr_Sheet1.Cells.Get(0, 5).Value = "잠수교";
            this.spr_Sheet1.Cells.Get(0, 6).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(0, 6).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(0, 6).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("ko-KR", false).NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.spr_Sheet1.Cells.Get(0, 6).ParseFormatInfo)).CurrencySymbol = "\\";
            ((System.Globalization.NumberFormatInfo)(this.spr_Sheet1.Cells.Get(0, 6).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.spr_Sheet1.Cells.Get(0, 6).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            this.spr_Sheet1.Cells.Get(0, 6).ParseFormatString = "n";
            this.spr_Sheet1.Cells.Get(0, 6).Value = 1;
            this.spr_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(1, 0).ColumnSpan = 2;
            this.spr_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(1, 0).Locked = true;
            this.spr_Sheet1.Cells.Get(1, 0).Value = "조절지점 목표유량(㎥/s)";
            this.spr_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(1, 1).Locked = true;
            this.spr_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(2, 0).ColumnSpan = 2;
            this.spr_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(2, 0).Locked = true;
            this.spr_Sheet1.Cells.Get(2, 0).Value = "목표유량 감소계수";
            this.spr_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(2, 1).Locked = true;
            this.spr_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.DimGray;
            textCellType1.Multiline = true;
            textCellType1.WordWrap = true;
            this.spr_Sheet1.Cells.Get(3, 0).CellType = textCellType1;
            this.spr_Sheet1.Cells.Get(3, 0).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(3, 0).Locked = true;
            this.spr_Sheet1.Cells.Get(3, 0).RowSpan = 4;
            this.spr_Sheet1.Cells.Get(3, 0).Value = "댐방류 도달시간(hr)";
            this.spr_Sheet1.Cells.Get(3, 1).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(3, 1).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(3, 1).Locked = true;
            this.spr_Sheet1.Cells.Get(3, 1).Value = "소양강댐";
            this.spr_Sheet1.Cells.Get(4, 0).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(4, 0).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(4, 0).Locked = true;
            this.spr_Sheet1.Cells.Get(4, 1).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(4, 1).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(4, 1).Locked = true;
            this.spr_Sheet1.Cells.Get(4, 1).Value = "충주댐";
            this.spr_Sheet1.Cells.Get(5, 0).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(5, 0).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(5, 0).Locked = true;
            this.spr_Sheet1.Cells.Get(5, 1).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(5, 1).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(5, 1).Locked = true;
            this.spr_Sheet1.Cells.Get(5, 1).Value = "횡성댐";
            this.spr_Sheet1.Cells.Get(6, 0).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(6, 0).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(6, 0).Locked = true;
            this.spr_Sheet1.Cells.Get(6, 1).BackColor = System.Drawing.Color.DimGray;
            this.spr_Sheet1.Cells.Get(6, 1).ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.Cells.Get(6, 1).Locked = true;
            this.spr_Sheet1.Cells.Get(6, 1).Value = "화천댐";
            this.spr_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.spr_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.spr_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.spr_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.spr_Sheet1.Columns.Get(0).Resizable = false;
            this.spr_Sheet1.Columns.Get(0).Width = 77F;
            this.spr_Sheet1.Columns.Get(1).Resizable = false;
            this.spr_Sheet1.Columns.Get(1).Width = 68F;
            this.spr_Sheet1.Columns.Get(2).Resizable = false;
            this.spr_Sheet1.Columns.Get(3).Resizable = false;
            this.spr_Sheet1.Columns.Get(4).Resizable = false;
            this.spr_Sheet1.Columns.Get(4).Width = 70F;
            this.spr_Sheet1.Columns.Get(5).Resizable = false;
            this.spr_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.spr_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.spr_Sheet1.DefaultStyle.Locked = false;
            this.spr_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.spr_Sheet1.FrozenColumnCount = 2;
            this.spr_Sheet1.FrozenRowCount = 1;
            this.spr_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.spr_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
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
            this.spr_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.spr_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.spr_Sheet1.SheetCornerStyle.Locked = false;
            this.spr_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.spr_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.spr_CellChanged);
            // Labels and other non number/date/string values must use A1 reference style
            this.spr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.spr.SetViewportLeftColumn(0, 2);
            this.spr.SetViewportTopRow(0, 1);
            this.spr.SetActiveViewport(-1, -1);
            // 
            // checkBox_UseControlPoint
            // 
            this.checkBox_UseControlPoint.ForeColor = System.Drawing.Color.Sienna;
            this.checkBox_UseControlPoint.Location = new System.Drawing.Point(8, 6);
            this.checkBox_UseControlPoint.Name = "checkBox_UseControlPoint";
            this.checkBox_UseControlPoint.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_UseControlPoint.Size = new System.Drawing.Size(144, 24);
            this.checkBox_UseControlPoint.TabIndex = 3;
            this.checkBox_UseControlPoint.Text = "제어지점 사용자 설정";
            this.checkBox_UseControlPoint.CheckedChanged += new System.EventHandler(this.checkBox_UseControlPoint_CheckedChanged);
            // 
            // ControlPointForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 198);
            this.Controls.Add(this.spr);
            this.Controls.Add(this.checkBox_UseControlPoint);
            this.Name = "ControlPointForm";
            this.Text = "제어지점 세부 설정";
            ((System.ComponentModel.ISupportInitialize)(this.spr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spr_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DRARODOR.Component.Sheet spr;
        private FarPoint.Win.Spread.SheetView spr_Sheet1;
        private DRARODOR.Controls.Default.DefaultCheckBox checkBox_UseControlPoint;
    }
}
