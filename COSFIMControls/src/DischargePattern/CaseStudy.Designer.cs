using System;
using System.Drawing;
using System.Windows.Forms;
using DRARODOR.Component;
using COSFIM.Data;

namespace COSFIM.Controls.DischargePattern
{
    partial class CaseStudy
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스가 삭제되어야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.  
        /// 이 메서드의 내용은 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance5 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType1 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaseStudy));
            this.numericUpDown = new COSFIM.Controls.NumericUpDownEx();
            this.button_Connection = new DRARODOR.Controls.Default.DefaultButton();
            this.sheet = new DRARODOR.Component.Sheet();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Button_Remove = new DRARODOR.Controls.Default.DefaultButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new System.Drawing.Point(3, 4);
            this.numericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(48, 21);
            this.numericUpDown.TabIndex = 7;
            this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // button_Connection
            // 
            this.button_Connection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.button_Connection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Connection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Connection.Location = new System.Drawing.Point(106, 3);
            this.button_Connection.Name = "button_Connection";
            this.button_Connection.Size = new System.Drawing.Size(137, 23);
            this.button_Connection.TabIndex = 5;
            this.button_Connection.Tag = "홍수연계-최적방류연계";
            this.button_Connection.Text = "홍수연계-최적방류연계";
            this.button_Connection.Click += new System.EventHandler(this.button_Connection_Click);
            // 
            // sheet
            // 
            tipAppearance5.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance5.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance5.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.About = "2.5.2007.2005";
            this.sheet.AccessibleDescription = "sheet, Sheet1, Row 0, Column 0, ";
            this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.Location = new System.Drawing.Point(3, 31);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.ShowShape = true;
            this.sheet.Size = new System.Drawing.Size(574, 237);
            this.sheet.TabIndex = 4;
            this.sheet.TextTipAppearance = tipAppearance5;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sheet_CellClick);
            // 
            // sheet_Sheet1
            // 
            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Sheet1.ColumnCount = 25;
            this.sheet_Sheet1.RowCount = 1;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Sheet1.Cells.Get(0, 2).Locked = true;
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "일자";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Note = "방류 지속 시간 입력(hr)";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "지속시간";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 2).Note = "0 이면 유량, 1 이면 개도 설정";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "방류구분";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 3).Note = "사용수량(㎥/s)_보조여수로 방류 포함";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "발전방류";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 4).Note = "수량(㎥/s) 입력시 기존여수로 방류 입력, 개도 입력시는 m 단위 입력";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "수문1";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "수문2";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "수문3";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "수문4";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "수문5";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "수문6";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 10).Value = "수문7";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 11).Value = "수문8";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 12).Value = "수문9";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 13).Value = "수문10";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 14).Value = "수문11";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 15).Value = "수문12";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 16).Value = "수문13";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 17).Value = "수문14";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 18).Value = "수문15";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 19).Value = "수문16";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 20).Value = "수문17";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 21).Value = "수문18";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 22).Value = "수문19";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 23).Value = "수문20";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 24).Value = "총방류";
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            dateTimeCellType1.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType1.Calendar")));
            dateTimeCellType1.DateDefault = new System.DateTime(2006, 10, 25, 10, 27, 45, 0);
            dateTimeCellType1.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
            dateTimeCellType1.SpinButton = true;
            dateTimeCellType1.TimeDefault = new System.DateTime(2006, 10, 25, 10, 27, 45, 0);
            dateTimeCellType1.UserDefinedFormat = "yy/MM/dd HH:mm";
            this.sheet_Sheet1.Columns.Get(0).CellType = dateTimeCellType1;
            this.sheet_Sheet1.Columns.Get(0).Label = "일자";
            this.sheet_Sheet1.Columns.Get(0).Locked = true;
            this.sheet_Sheet1.Columns.Get(0).Width = 112F;
            this.sheet_Sheet1.Columns.Get(1).Label = "지속시간";
            this.sheet_Sheet1.Columns.Get(1).Width = 65F;
            this.sheet_Sheet1.Columns.Get(2).Label = "방류구분";
            this.sheet_Sheet1.Columns.Get(2).Width = 65F;
            this.sheet_Sheet1.Columns.Get(3).Label = "발전방류";
            this.sheet_Sheet1.Columns.Get(3).Width = 65F;
            this.sheet_Sheet1.Columns.Get(4).Label = "수문1";
            this.sheet_Sheet1.Columns.Get(4).Width = 65F;
            this.sheet_Sheet1.Columns.Get(5).Label = "수문2";
            this.sheet_Sheet1.Columns.Get(5).Width = 65F;
            this.sheet_Sheet1.Columns.Get(6).Label = "수문3";
            this.sheet_Sheet1.Columns.Get(6).Width = 65F;
            this.sheet_Sheet1.Columns.Get(7).Label = "수문4";
            this.sheet_Sheet1.Columns.Get(7).Width = 65F;
            this.sheet_Sheet1.Columns.Get(8).Label = "수문5";
            this.sheet_Sheet1.Columns.Get(8).Width = 65F;
            this.sheet_Sheet1.Columns.Get(9).Label = "수문6";
            this.sheet_Sheet1.Columns.Get(9).Width = 65F;
            this.sheet_Sheet1.Columns.Get(10).Label = "수문7";
            this.sheet_Sheet1.Columns.Get(10).Width = 65F;
            this.sheet_Sheet1.Columns.Get(11).Label = "수문8";
            this.sheet_Sheet1.Columns.Get(11).Width = 65F;
            this.sheet_Sheet1.Columns.Get(12).Label = "수문9";
            this.sheet_Sheet1.Columns.Get(12).Width = 65F;
            this.sheet_Sheet1.Columns.Get(13).Label = "수문10";
            this.sheet_Sheet1.Columns.Get(13).Width = 65F;
            this.sheet_Sheet1.Columns.Get(14).Label = "수문11";
            this.sheet_Sheet1.Columns.Get(14).Width = 65F;
            this.sheet_Sheet1.Columns.Get(15).Label = "수문12";
            this.sheet_Sheet1.Columns.Get(15).Width = 65F;
            this.sheet_Sheet1.Columns.Get(16).Label = "수문13";
            this.sheet_Sheet1.Columns.Get(16).Width = 65F;
            this.sheet_Sheet1.Columns.Get(17).Label = "수문14";
            this.sheet_Sheet1.Columns.Get(17).Width = 65F;
            this.sheet_Sheet1.Columns.Get(18).Label = "수문15";
            this.sheet_Sheet1.Columns.Get(18).Width = 65F;
            this.sheet_Sheet1.Columns.Get(19).Label = "수문16";
            this.sheet_Sheet1.Columns.Get(19).Width = 65F;
            this.sheet_Sheet1.Columns.Get(20).Label = "수문17";
            this.sheet_Sheet1.Columns.Get(20).Width = 65F;
            this.sheet_Sheet1.Columns.Get(21).Label = "수문18";
            this.sheet_Sheet1.Columns.Get(21).Width = 65F;
            this.sheet_Sheet1.Columns.Get(22).Label = "수문19";
            this.sheet_Sheet1.Columns.Get(22).Width = 65F;
            this.sheet_Sheet1.Columns.Get(23).Label = "수문20";
            this.sheet_Sheet1.Columns.Get(23).Width = 65F;
            this.sheet_Sheet1.Columns.Get(24).Label = "총방류";
            this.sheet_Sheet1.Columns.Get(24).Width = 65F;
            this.sheet_Sheet1.DataAutoSizeColumns = false;
            this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_Sheet1.FrozenColumnCount = 2;
            this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = true;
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
            this.sheet.SetViewportLeftColumn(0, 2);
            this.sheet.SetActiveViewport(0, -1);
            // 
            // Button_Remove
            // 
            this.Button_Remove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Button_Remove.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Button_Remove.Location = new System.Drawing.Point(54, 3);
            this.Button_Remove.Name = "Button_Remove";
            this.Button_Remove.Size = new System.Drawing.Size(48, 23);
            this.Button_Remove.TabIndex = 6;
            this.Button_Remove.Text = "제거";
            this.Button_Remove.Click += new System.EventHandler(this.Button_Remove_Click);
            // 
            // CaseStudy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.numericUpDown);
            this.Controls.Add(this.button_Connection);
            this.Controls.Add(this.sheet);
            this.Controls.Add(this.Button_Remove);
            this.Name = "CaseStudy";
            this.Size = new System.Drawing.Size(544, 272);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private NumericUpDownEx numericUpDown;
        private DRARODOR.Controls.Default.DefaultButton button_Connection;
        private Sheet sheet;
        private FarPoint.Win.Spread.SheetView sheet_Sheet1;
        private DRARODOR.Controls.Default.DefaultButton Button_Remove;
    }
}
