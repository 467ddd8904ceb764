/*
 * Shows a form for choosing a river's output level. A drop-down offers fixed levels, and a
 * one-column sheet lists sixteen output categories as check boxes. The indexer receives the River
 * and puts its JNK into the combo box. That raises SelectedIndexChanged, which writes the chosen
 * level back to JNK and then ticks the categories the level includes. The check-box cells are
 * locked, so the combo box is the only way to change them.
 */
namespace FLDWAV.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using FLDWAV.Data;
    using DRARODOR;
    using DRARODOR.Component;
    using DRARODOR.Data;
    using DRARODOR.Forms;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using IDataObject = DRARODOR.Data.IDataObject;

    internal class OutParameterForm : BaseForm
    {
        private IContainer components = null;
        /// <summary>
        /// This is null until the indexer setter runs, and the combo handler ignores changes until
        /// then.
        /// </summary>
        private River river;
        private Sheet sheet;
        private SheetView sheet_Sheet1;
        private ComboBox comboBox;
        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TipAppearance appearance1 = new TipAppearance();
            this.sheet = new DRARODOR.Component.Sheet();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.comboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // sheet
            // 
            this.sheet.About = "2.5.2007.2005";
            this.sheet.AccessibleDescription = "sheet, Sheet1, Row 0, Column 0, ";
            this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.sheet.Location = new System.Drawing.Point(7, 7);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.Size = new System.Drawing.Size(314, 324);
            this.sheet.TabIndex = 2;
            appearance1.BackColor = System.Drawing.SystemColors.Info;
            appearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            appearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = appearance1;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // sheet_Sheet1
            // 
            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Sheet1.ColumnCount = 1;
            this.sheet_Sheet1.RowCount = 16;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_Sheet1.RowHeader.Cells.Get(0, 0).Value = "출력 내용 선택";
            this.sheet_Sheet1.RowHeader.Cells.Get(1, 0).Value = "입력 자료 요약";
            this.sheet_Sheet1.RowHeader.Cells.Get(2, 0).Value = "하상 경사 정보";
            this.sheet_Sheet1.RowHeader.Cells.Get(3, 0).Value = "초기 조건 요약";
            this.sheet_Sheet1.RowHeader.Cells.Get(4, 0).Value = "초기 조건/저유량 필터 사용여부";
            this.sheet_Sheet1.RowHeader.Cells.Get(5, 0).Value = "최소 홍수 추적 출력";
            this.sheet_Sheet1.RowHeader.Cells.Get(6, 0).Value = "내부 경계 정보";
            this.sheet_Sheet1.RowHeader.Cells.Get(7, 0).Value = "수리 정보";
            this.sheet_Sheet1.RowHeader.Cells.Get(8, 0).Value = "제방 정보";
            this.sheet_Sheet1.RowHeader.Cells.Get(9, 0).Value = "사류/상류 정보";
            this.sheet_Sheet1.RowHeader.Cells.Get(10, 0).Value = "발산 정보";
            this.sheet_Sheet1.RowHeader.Cells.Get(11, 0).Value = "계산 결과 정보";
            this.sheet_Sheet1.RowHeader.Cells.Get(12, 0).Value = "첨두 수위 및 시간 자료";
            this.sheet_Sheet1.RowHeader.Cells.Get(13, 0).Value = "수면 곡선 및 유량 수문 곡선 계산 자료";
            this.sheet_Sheet1.RowHeader.Cells.Get(14, 0).Value = "수문 곡선 출력";
            this.sheet_Sheet1.RowHeader.Cells.Get(15, 0).Value = "반복 횟수에 따른 홍수 추적 정보";
            this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_Sheet1.RowHeader.Columns.Get(0).Width = 213F;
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
            // comboBox
            // 
            this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox.Items.AddRange(new object[] {
            "0",
            "1",
            "4",
            "5",
            "9",
            "10"});
            this.comboBox.Location = new System.Drawing.Point(257, 7);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new System.Drawing.Size(64, 20);
            this.comboBox.TabIndex = 3;
            this.comboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // OutParameterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 339);
            this.Controls.Add(this.comboBox);
            this.Controls.Add(this.sheet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "OutParameterForm";
            this.Text = "출력 변수 설정하기";
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }


        public OutParameterForm()
        {
            this.InitializeComponent();
            sheet.ActiveSheet.ColumnHeaderVisible = false;
            sheet_Sheet1.RowHeader.Columns.Get(0).Width = 250;

            // Row 0 is a label row and keeps its default cell type. Rows 1 to 15 become locked
            // check boxes.
            for (int row = 1; row < sheet.ActiveSheet.RowCount; row++)
            {
                sheet.ActiveSheet.Cells[row, 0].CellType = Sheet.CheckBoxCellType();
                sheet.ActiveSheet.Cells[row, 0].Locked = true;
            }
        }

        private void comboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (river == null)
            {
                return;
            }

            // The items are the strings "0", "1", "4", "5", "9" and "10", so the conversion always
            // yields one of these integers.
            int value = Convert.ToInt32(comboBox.SelectedItem);

            river.JNK = value;

            // For 0, 1, 4 and 5, an informational message is shown, and it is also shown when a
            // river with such a JNK is loaded.
            if (value < 9)
            {
                Util.InfoMessage("9 이상의 값을 설정 해야 그래프가 정상 동작 합니다.");
            }

            Change();
        }

        /// <summary>
        /// The case is chosen by list position, not by the numeric value. For example, "4" is at
        /// index 2, so every row is ticked except rows 4, 7, 8, 10, 13 and 15. "10" (index 5) goes
        /// to the default case, which ticks every row.
        /// </summary>
        private void Change()
        {
            int value = comboBox.SelectedIndex;

            switch (value)
            {
                case 0:
                    TrueChange(11, 12, 14);
                    break;
                case 1:
                    TrueChange(1, 11, 12, 14);
                    break;
                case 2:
                    FalseChange(4, 7, 8, 10, 13, 15);
                    break;
                case 3:
                    FalseChange(7, 15);
                    break;
                case 4:
                    FalseChange(15);
                    break;
                default:
                    FalseChange();
                    break;
            }
        }

        /// <summary>
        /// This ticks only the listed rows and clears all the others, including row 0.
        /// </summary>
        private void TrueChange(params int[] indexArray)
        {
            for (int row = 0; row < sheet.ActiveSheet.RowCount; row++)
            {
                sheet.ActiveSheet.Cells[row, 0].Value = IsTrue(row, indexArray);
            }
        }

        /// <summary>
        /// This is the inverse of TrueChange: every row is ticked except the listed ones.
        /// </summary>
        private void FalseChange(params int[] indexArray)
        {
            for (int row = 0; row < sheet.ActiveSheet.RowCount; row++)
            {
                sheet.ActiveSheet.Cells[row, 0].Value = !IsTrue(row, indexArray);
            }
        }

        private bool IsTrue(int target, int[] indexArray)
        {
            foreach (int i in indexArray)
            {
                if (target == i)
                {
                    return true;
                }
            }
            return false;
        }

        public override IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = value;

                river = value as River;

                // JNK is formatted with no decimals so it matches an item string. If no item
                // matches, the selection stays as it is and the handler does not run.
                comboBox.SelectedItem = string.Format("{0:0}", river.JNK);
            }
        }
    }
}
