using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRARODOR.Forms;
using COSFIM.Provider;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace COSFIMSimulator.Forms
{
    partial class SimulListForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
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
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            System.Globalization.CultureInfo currentCulture = new System.Globalization.CultureInfo("ko-KR", false);
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType1 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimulListForm));
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType1 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            this.sheet = new DRARODOR.Component.Sheet();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // sheet
            //
            this.sheet.About = "2.5.2007.2005";
            this.sheet.AccessibleDescription = "sheet, Sheet1, Row 0, Column 0, 한강";
            this.sheet.AllowUserZoom = false;
            this.sheet.AutoClipboard = false;
            this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.Location = new System.Drawing.Point(0, 0);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.Size = new System.Drawing.Size(558, 229);
            this.sheet.TabIndex = 0;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = tipAppearance1;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.sheet_ButtonClicked);
            this.sheet.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sheet_CellDoubleClick);
            // 
            // sheet_Sheet1
            // 
            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Sheet1.ColumnCount = 6;
            this.sheet_Sheet1.RowCount = 3;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(0, 0).Value = "한강";
            this.sheet_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(0, 1).Value = "충주댐";
            this.sheet_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(0, 2).Value = new System.DateTime(2007, 3, 1, 0, 0, 0, 0);
            this.sheet_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(0, 3).ParseFormatInfo = currentCulture.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)(this.sheet_Sheet1.Cells.Get(0, 3).ParseFormatInfo)).CurrencySymbol = "\\";
            ((System.Globalization.NumberFormatInfo)(this.sheet_Sheet1.Cells.Get(0, 3).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.sheet_Sheet1.Cells.Get(0, 3).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            this.sheet_Sheet1.Cells.Get(0, 3).ParseFormatString = "n";
            this.sheet_Sheet1.Cells.Get(0, 3).Value = 280;
            this.sheet_Sheet1.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(1, 0).Value = "낙동강";
            this.sheet_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(1, 1).Value = "임하댐";
            this.sheet_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(1, 2).Value = new System.DateTime(2007, 4, 1, 0, 0, 0, 0);
            this.sheet_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(1, 3).ParseFormatInfo = currentCulture.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)(this.sheet_Sheet1.Cells.Get(1, 3).ParseFormatInfo)).CurrencySymbol = "\\";
            ((System.Globalization.NumberFormatInfo)(this.sheet_Sheet1.Cells.Get(1, 3).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.sheet_Sheet1.Cells.Get(1, 3).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            this.sheet_Sheet1.Cells.Get(1, 3).ParseFormatString = "n";
            this.sheet_Sheet1.Cells.Get(1, 3).Value = 320;
            this.sheet_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(2, 0).Value = "금강";
            this.sheet_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(2, 1).Value = "용담댐";
            this.sheet_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(2, 2).Value = new System.DateTime(2007, 5, 1, 0, 0, 0, 0);
            this.sheet_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Cells.Get(2, 3).ParseFormatInfo = currentCulture.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)(this.sheet_Sheet1.Cells.Get(2, 3).ParseFormatInfo)).CurrencySymbol = "\\";
            ((System.Globalization.NumberFormatInfo)(this.sheet_Sheet1.Cells.Get(2, 3).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.sheet_Sheet1.Cells.Get(2, 3).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            this.sheet_Sheet1.Cells.Get(2, 3).ParseFormatString = "n";
            this.sheet_Sheet1.Cells.Get(2, 3).Value = 300;
            this.sheet_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "수계";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "구분";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "시작";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "총연산시간";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "이력";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "선택";
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.Columns.Get(0).Label = "수계";
            this.sheet_Sheet1.Columns.Get(0).Width = 83F;
            this.sheet_Sheet1.Columns.Get(1).Label = "구분";
            this.sheet_Sheet1.Columns.Get(1).Width = 83F;
            dateTimeCellType1.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType1.Calendar")));
            dateTimeCellType1.DateDefault = new System.DateTime(2008, 3, 28, 17, 37, 55, 0);
            dateTimeCellType1.TimeDefault = new System.DateTime(2008, 3, 28, 17, 37, 55, 0);
            this.sheet_Sheet1.Columns.Get(2).CellType = dateTimeCellType1;
            this.sheet_Sheet1.Columns.Get(2).Label = "시작";
            this.sheet_Sheet1.Columns.Get(2).Width = 83F;
            this.sheet_Sheet1.Columns.Get(3).Label = "총연산시간";
            this.sheet_Sheet1.Columns.Get(3).Width = 83F;
            this.sheet_Sheet1.Columns.Get(4).Label = "이력";
            this.sheet_Sheet1.Columns.Get(4).Width = 105F;
            buttonCellType1.Text = "선택";
            this.sheet_Sheet1.Columns.Get(5).CellType = buttonCellType1;
            this.sheet_Sheet1.Columns.Get(5).Label = "선택";
            this.sheet_Sheet1.DataAutoCellTypes = false;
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
            // 
            // SimulListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 229);
            this.Controls.Add(this.sheet);
            this.Name = "SimulListForm";
            this.Text = "훈련 목록";
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DRARODOR.Component.Sheet sheet;
        private FarPoint.Win.Spread.SheetView sheet_Sheet1;
    }
}
