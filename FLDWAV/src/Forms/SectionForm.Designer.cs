namespace FLDWAV.Forms
{
    partial class SectionForm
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
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType4 = new FarPoint.Win.Spread.CellType.NumberCellType();
            this.sectionEditor_Servay = new FLDWAV.Controls.RealSectionEditor();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDown_SectionCount = new COSFIM.Controls.NumericUpDownEx();
            this.Label2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.sectionEditor_Model = new FLDWAV.Controls.ModelSectionEditor();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.sheet = new DRARODOR.Component.Sheet();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.button_RealSave = new DRARODOR.Controls.Default.DefaultImageButton();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SectionCount)).BeginInit();
            this.tabControl.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.TabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // sectionEditor_Servay
            // 
            this.sectionEditor_Servay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sectionEditor_Servay.ChartTitle = "TeeChart";
            this.sectionEditor_Servay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sectionEditor_Servay.Location = new System.Drawing.Point(0, 0);
            this.sectionEditor_Servay.Name = "sectionEditor_Servay";
            this.sectionEditor_Servay.Size = new System.Drawing.Size(344, 483);
            this.sectionEditor_Servay.TabIndex = 0;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBox1.Controls.Add(this.numericUpDown_SectionCount);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.tabControl);
            this.GroupBox1.Controls.Add(this.sheet);
            this.GroupBox1.ForeColor = System.Drawing.Color.Sienna;
            this.GroupBox1.Location = new System.Drawing.Point(8, 8);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(732, 568);
            this.GroupBox1.TabIndex = 6;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "수리모형단면";
            // 
            // numericUpDown_SectionCount
            // 
            this.numericUpDown_SectionCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_SectionCount.Location = new System.Drawing.Point(452, 20);
            this.numericUpDown_SectionCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_SectionCount.Name = "numericUpDown_SectionCount";
            this.numericUpDown_SectionCount.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_SectionCount.TabIndex = 7;
            this.numericUpDown_SectionCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_SectionCount.ValueChanged += new System.EventHandler(this.numericUpDown_SectionCount_ValueChanged);
            // 
            // Label2
            // 
            this.Label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Label2.AutoSize = true;
            this.Label2.ForeColor = System.Drawing.Color.Sienna;
            this.Label2.Location = new System.Drawing.Point(376, 24);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(65, 12);
            this.Label2.TabIndex = 6;
            this.Label2.Text = "단면 개수 :";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.TabPage1);
            this.tabControl.Controls.Add(this.TabPage2);
            this.tabControl.Location = new System.Drawing.Point(368, 48);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(352, 508);
            this.tabControl.TabIndex = 1;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // TabPage1
            // 
            this.TabPage1.Controls.Add(this.sectionEditor_Model);
            this.TabPage1.Location = new System.Drawing.Point(4, 21);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Size = new System.Drawing.Size(344, 483);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "모형 단면";
            // 
            // sectionEditor_Model
            // 
            this.sectionEditor_Model.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sectionEditor_Model.ChartTitle = "TeeChart";
            this.sectionEditor_Model.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sectionEditor_Model.Location = new System.Drawing.Point(0, 0);
            this.sectionEditor_Model.Name = "sectionEditor_Model";
            this.sectionEditor_Model.Size = new System.Drawing.Size(344, 483);
            this.sectionEditor_Model.TabIndex = 0;
            // 
            // TabPage2
            // 
            this.TabPage2.Controls.Add(this.sectionEditor_Servay);
            this.TabPage2.Location = new System.Drawing.Point(4, 21);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Size = new System.Drawing.Size(344, 483);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "실측 단면";
            // 
            // sheet
            // 
            this.sheet.About = "2.5.2007.2005";
            this.sheet.AccessibleDescription = "sheet, Sheet1, Row 0, Column 0, ";
            this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sheet.HorizontalScrollBarHeight = 20;
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.sheet.Location = new System.Drawing.Point(8, 20);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.Size = new System.Drawing.Size(360, 536);
            this.sheet.TabIndex = 0;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = tipAppearance1;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.VerticalScrollBarWidth = 20;
            this.sheet.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.sheet_EnterCell);
            // 
            // sheet_Sheet1
            // 
            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Sheet1.ColumnCount = 5;
            this.sheet_Sheet1.RowCount = 0;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "단면이름";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "단면위치 (km)";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "초기수위 (El.m)";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "초기유량 (㎥/s)";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "계획홍수위 (El.m)";
            this.sheet_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.ColumnHeader.Rows.Get(0).Height = 40F;
            this.sheet_Sheet1.Columns.Default.Resizable = false;
            textCellType1.Multiline = true;
            this.sheet_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.sheet_Sheet1.Columns.Get(0).Label = "단면이름";
            this.sheet_Sheet1.Columns.Get(0).Locked = false;
            numberCellType1.DecimalPlaces = 3;
            this.sheet_Sheet1.Columns.Get(1).CellType = numberCellType1;
            this.sheet_Sheet1.Columns.Get(1).Label = "단면위치 (km)";
            numberCellType2.DecimalPlaces = 3;
            this.sheet_Sheet1.Columns.Get(2).CellType = numberCellType2;
            this.sheet_Sheet1.Columns.Get(2).Label = "초기수위 (El.m)";
            numberCellType3.DecimalPlaces = 2;
            this.sheet_Sheet1.Columns.Get(3).CellType = numberCellType3;
            this.sheet_Sheet1.Columns.Get(3).Label = "초기유량 (㎥/s)";
            numberCellType4.DecimalPlaces = 2;
            this.sheet_Sheet1.Columns.Get(4).CellType = numberCellType4;
            this.sheet_Sheet1.Columns.Get(4).Label = "계획홍수위 (El.m)";
            this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.LockBackColor = System.Drawing.Color.Gainsboro;
            this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.RowHeader.Rows.Default.Resizable = false;
            this.sheet_Sheet1.Rows.Default.Resizable = false;
            this.sheet_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.SheetCornerStyle.Locked = false;
            this.sheet_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_CellChanged);
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.sheet.SetActiveViewport(1, 0);
            // 
            // button_RealSave
            // 
            this.button_RealSave.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_RealSave.FocusRectangleEnabled = true;
            this.button_RealSave.Image = null;
            this.button_RealSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_RealSave.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_RealSave.ImageBorderEnabled = false;
            this.button_RealSave.ImageDropShadow = false;
            this.button_RealSave.ImageFocused = null;
            this.button_RealSave.ImageInactive = null;
            this.button_RealSave.ImageMouseOver = null;
            this.button_RealSave.ImageNormal = global::FLDWAV.Core.Properties.Resources.save;
            this.button_RealSave.ImagePressed = null;
            this.button_RealSave.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_RealSave.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_RealSave.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_RealSave.Location = new System.Drawing.Point(632, 584);
            this.button_RealSave.Name = "button_RealSave";
            this.button_RealSave.OffsetPressedContent = true;
            this.button_RealSave.Size = new System.Drawing.Size(104, 23);
            this.button_RealSave.StretchImage = false;
            this.button_RealSave.TabIndex = 7;
            this.button_RealSave.Text = "실측단면 저장";
            this.button_RealSave.TextDropShadow = true;
            this.button_RealSave.Click += new System.EventHandler(this.button_RealSave_Click);
            // 
            // SectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(748, 614);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.button_RealSave);
            this.Name = "SectionForm";
            this.Text = "단면 설정하기";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SectionCount)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.TabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private FLDWAV.Controls.RealSectionEditor sectionEditor_Servay;
        private System.Windows.Forms.GroupBox GroupBox1;
        private COSFIM.Controls.NumericUpDownEx numericUpDown_SectionCount;
        private DRARODOR.Controls.Default.DefaultLabel Label2;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage TabPage1;
        private FLDWAV.Controls.ModelSectionEditor sectionEditor_Model;
        private System.Windows.Forms.TabPage TabPage2;
        private DRARODOR.Component.Sheet sheet;
        private FarPoint.Win.Spread.SheetView sheet_Sheet1;
        private DRARODOR.Controls.Default.DefaultImageButton button_RealSave;
    }
}
