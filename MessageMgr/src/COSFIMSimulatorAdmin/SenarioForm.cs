/*
 * Shows the scenario records of the DUBIMTBINFL table in a spreadsheet grid. Users can add, edit,
 * delete, search and sort the records, upload or download one zip archive per scenario, and export
 * the checked rows with their attachments into an MDB file. Nothing loads until the indexer has
 * received a river set in slot 0 and then a provider in slot 1. Assigning the provider runs the
 * first query and the per-row dam combo build. The check box in column 0 is the shared change
 * flag: edits set it, and Save, Delete, Export and Dispose act on the rows that have it set. A
 * locked download cell marks a row that has no database record yet. Export runs on its own thread
 * and reaches the grid and status bar only through RunOnUI.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Text;

using DRARODOR;
using DRARODOR.Data;
using DRARODOR.Forms;
using DRARODOR.IO;
using DRARODOR.Compress;

using COSFIM.Data;
using COSFIM.Provider;

using COSFIMSimulator.Data;

using DRARODOR.Controls;
using DRARODOR.Controls.Default;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using Exception = System.Exception;

namespace COSFIMSimulatorAdmin
{
    /// <summary>
    /// The form can do nothing useful until both indexer slots are filled, because riverSet and
    /// provider start out empty and every query and combo build goes through them.
    /// </summary>
    class SenarioForm : DRARODOR.Forms.BaseForm
    {
        #region Constants

        /// <summary>
        /// Hidden column holding the record key SEQNO. It sits after the 14 designer columns (0 to
        /// 13) and lines up with the 15th column RunQuery adds. The upload and download buttons are
        /// found relative to it, at 12 and 13.
        /// </summary>
        private const int SEQNO_COLUMN_INDEX = 14;

        /// <summary>
        /// Written in the seven-character padded form that CreateWaterSystemComboItems stores as
        /// ItemData, so a new row's column 2 value can line up with a combo entry.
        /// </summary>
        private const string DEFAULT_WATER_SYSTEM = "1000000";
        /// <summary>
        /// Set as column 3's value only after that row's dam list exists, so it is shown as a dam
        /// name only if it equals one of the list's ItemData codes.
        /// </summary>
        private const string DEFAULT_DAM = "1012110";
        /// <summary>
        /// Starting value for column 6, the total hours, on rows added by New.
        /// </summary>
        private const string DEFAULT_TOTAL_HOUR = "240";
        private const string DEFAULT_RATIO = "5";
        /// <summary>
        /// Starting value for column 8 on rows added by New. InsertSenario stores it as TIMEUNIT.
        /// </summary>
        private const string DEFAULT_TIMEUNIT = "60";

        #endregion

        #region Designer 코드

        /// <summary>
        /// Value that the next click on the all-select button writes into every row's column 0. It
        /// starts true, so the first click checks all rows.
        /// </summary>
        private bool isAll = true;
        /// <summary>
        /// Entry i is the database column for sheet column i + 1, so RunSortQuery can turn column
        /// sort indicators into an ORDER BY. Keep the order in step with the sheet layout.
        /// </summary>
        private String[] columnNames = new String[] {"REGDT", "HYDCD", "DAMCD", "STARTDT", "RSTARTDT", "TOTHR", "RATIO", "TIMEUNIT", "HISTORY", "KEYID", "ENDFLAG"};

        private System.ComponentModel.IContainer components;

        private FarPoint.Win.Spread.SheetView sheet_Sheet1;
        /// <summary>
        /// Code reaches the grid through sheet.ActiveSheet, while DataBinding detaches and
        /// reattaches the handler on sheet_Sheet1. This works because sheet_Sheet1 is the only
        /// sheet added to the control.
        /// </summary>
        private DRARODOR.Component.Sheet sheet;
        private DefaultImageButton button_AllSelect;
        /// <summary>
        /// Number of rows New adds at once. Its Minimum of 1 keeps that count at one or more.
        /// </summary>
        private COSFIM.Controls.NumericUpDownEx numericUpDown;
        private DefaultImageButton button_New;
        private DefaultImageButton button_Save;
        private DefaultTextBox textBox_Search;
        private DefaultImageButton button_Search;
        private DefaultImageButton button_Delete;
        private ComboBox comboBox_Type;
        private DefaultImageButton button_Export;
        /// <summary>
        /// Its Start and End bound the date searches built in GetSubQuery. It occupies the same
        /// spot as textBox_Search, and the search type combo shows one or the other.
        /// </summary>
        private Period period1;
        private StatusStrip statusStrip1;
        /// <summary>
        /// The export thread changes this label and the progress bar only through RunOnUI.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripProgressBar toolStripProgressBar1;
        #endregion

        /// <summary>
        /// River and dam lookup set, received through indexer slot 0. Name-to-code lookups and both
        /// combo builders read it.
        /// </summary>
        RiverSet riverSet;
        /// <summary>
        /// Database access, received through indexer slot 1. Every query, key creation and file
        /// transfer goes through it.
        /// </summary>
        BaseProvider provider = null;

        #region 생성자 & 파괴자

        public SenarioForm()
        {
            InitializeComponent();

            // Selecting item 0 raises comboBox_Type_SelectedIndexChanged, which hides the period
            // picker and shows the text box before the form is shown.
            comboBox_Type.SelectedIndex = 0;
        }

        /// <summary>
        /// The selection check box also serves as the unsaved-changes flag. If any row is still
        /// checked when the form closes, the user is offered a save. The loop stops at the first
        /// checked row, so the question is asked only once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
            {
                if (Convert.ToBoolean(sheet.ActiveSheet.Cells[i, 0].Value))
                {
                    if (Util.YesNoMessage("시나리오가 변경 되었습니다.\n저장 하시겠습니까?") == DialogResult.Yes)
                        Save();
                    break;
                }
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
        #region Overrides

        /// <summary>
        /// SizeChanged can fire while InitializeComponent is still running, before the status items
        /// exist. The label fills what the progress bar leaves, for example 939 - 100 - 30 = 809
        /// pixels.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            if (this.toolStripStatusLabel1 != null)
                this.toolStripStatusLabel1.Width = this.Width - this.toolStripProgressBar1.Width - 30;
        }

        #endregion
        #region Designer에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType1 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SenarioForm));
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType2 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType3 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType2 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType1 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType2 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            this.sheet = new DRARODOR.Component.Sheet();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.numericUpDown = new COSFIM.Controls.NumericUpDownEx();
            this.textBox_Search = new DRARODOR.Controls.Default.DefaultTextBox();
            this.comboBox_Type = new System.Windows.Forms.ComboBox();
            this.button_AllSelect = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_New = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Save = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Export = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Search = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Delete = new DRARODOR.Controls.Default.DefaultImageButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.period1 = new COSFIMSimulatorAdmin.Period();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sheet
            // 
            this.sheet.About = "2.5.2007.2005";
            this.sheet.AccessibleDescription = "sheet";
            this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.Location = new System.Drawing.Point(0, 39);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.Size = new System.Drawing.Size(939, 255);
            this.sheet.TabIndex = 0;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = tipAppearance1;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.sheet_ButtonClicked);
            this.sheet.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sheet_CellDoubleClick);
            this.sheet.ComboSelChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.sheet_ComboSelChange);
            // 
            // sheet_Sheet1
            // 
            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Sheet1.ColumnCount = 14;
            this.sheet_Sheet1.RowCount = 0;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Sheet1.AlternatingRows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.AlternatingRows[0].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.AlternatingRows[1].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.AlternatingRows[1].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "선택";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "등록일시";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "수계";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "댐";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "모의일시";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "현재일시";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "총연산시간";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "배율";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "시간구분";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "설명";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 10).Value = "대표ID";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 11).Value = "종료";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 12).Value = "업로드";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 13).Value = "다운로드";
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.ColumnHeader.Rows.Get(0).Height = 30F;
            this.sheet_Sheet1.Columns.Get(0).CellType = checkBoxCellType1;
            this.sheet_Sheet1.Columns.Get(0).Label = "선택";
            this.sheet_Sheet1.Columns.Get(0).Width = 49F;
            dateTimeCellType1.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType1.Calendar")));
            dateTimeCellType1.DateDefault = new System.DateTime(2008, 5, 2, 14, 54, 53, 0);
            dateTimeCellType1.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
            dateTimeCellType1.ReadOnly = true;
            dateTimeCellType1.TimeDefault = new System.DateTime(2008, 5, 2, 14, 54, 53, 0);
            dateTimeCellType1.UserDefinedFormat = "yyyy-MM-dd HH:mm";
            this.sheet_Sheet1.Columns.Get(1).CellType = dateTimeCellType1;
            this.sheet_Sheet1.Columns.Get(1).Label = "등록일시";
            this.sheet_Sheet1.Columns.Get(1).Width = 100F;
            dateTimeCellType2.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType2.Calendar")));
            dateTimeCellType2.DateDefault = new System.DateTime(2008, 5, 2, 14, 54, 53, 0);
            dateTimeCellType2.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
            dateTimeCellType2.TimeDefault = new System.DateTime(2008, 5, 2, 14, 54, 53, 0);
            dateTimeCellType2.UserDefinedFormat = "yyyy-MM-dd HH:mm";
            this.sheet_Sheet1.Columns.Get(4).CellType = dateTimeCellType2;
            this.sheet_Sheet1.Columns.Get(4).Label = "모의일시";
            this.sheet_Sheet1.Columns.Get(4).Width = 100F;
            dateTimeCellType3.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType3.Calendar")));
            dateTimeCellType3.DateDefault = new System.DateTime(2008, 5, 2, 14, 54, 53, 0);
            dateTimeCellType3.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
            dateTimeCellType3.TimeDefault = new System.DateTime(2008, 5, 2, 14, 54, 53, 0);
            dateTimeCellType3.UserDefinedFormat = "yyyy-MM-dd HH:mm";
            this.sheet_Sheet1.Columns.Get(5).CellType = dateTimeCellType3;
            this.sheet_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.sheet_Sheet1.Columns.Get(5).Label = "현재일시";
            this.sheet_Sheet1.Columns.Get(5).Width = 100F;
            numberCellType1.DecimalPlaces = 0;
            this.sheet_Sheet1.Columns.Get(6).CellType = numberCellType1;
            this.sheet_Sheet1.Columns.Get(6).Label = "총연산시간";
            this.sheet_Sheet1.Columns.Get(6).Width = 49F;
            numberCellType2.DecimalPlaces = 2;
            this.sheet_Sheet1.Columns.Get(7).CellType = numberCellType2;
            this.sheet_Sheet1.Columns.Get(7).Label = "배율";
            this.sheet_Sheet1.Columns.Get(7).Width = 42F;
            numberCellType3.DecimalPlaces = 0;
            this.sheet_Sheet1.Columns.Get(8).CellType = numberCellType3;
            this.sheet_Sheet1.Columns.Get(8).Label = "시간구분";
            this.sheet_Sheet1.Columns.Get(8).Width = 34F;
            this.sheet_Sheet1.Columns.Get(9).CellType = textCellType1;
            this.sheet_Sheet1.Columns.Get(9).Label = "설명";
            this.sheet_Sheet1.Columns.Get(10).CellType = textCellType2;
            this.sheet_Sheet1.Columns.Get(10).Label = "대표ID";
            this.sheet_Sheet1.Columns.Get(11).CellType = checkBoxCellType2;
            this.sheet_Sheet1.Columns.Get(11).Label = "종료";
            this.sheet_Sheet1.Columns.Get(11).Width = 42F;
            buttonCellType1.Text = "업로드";
            this.sheet_Sheet1.Columns.Get(12).CellType = buttonCellType1;
            this.sheet_Sheet1.Columns.Get(12).Label = "업로드";
            buttonCellType2.Text = "다운로드";
            this.sheet_Sheet1.Columns.Get(13).CellType = buttonCellType2;
            this.sheet_Sheet1.Columns.Get(13).Label = "다운로드";
            this.sheet_Sheet1.DataAutoCellTypes = false;
            this.sheet_Sheet1.DataAutoSizeColumns = false;
            this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_Sheet1.RowHeader.Columns.Get(0).Width = 40F;
            this.sheet_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.SheetCornerStyle.Locked = false;
            this.sheet_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_Sheet1_CellChanged);
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // numericUpDown
            // 
            this.numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown.Location = new System.Drawing.Point(645, 11);
            this.numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown.TabIndex = 21;
            this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // textBox_Search
            // 
            this.textBox_Search.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Search.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox_Search.Location = new System.Drawing.Point(200, 11);
            this.textBox_Search.Name = "textBox_Search";
            this.textBox_Search.Size = new System.Drawing.Size(376, 21);
            this.textBox_Search.TabIndex = 16;
            this.textBox_Search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Search_KeyDown);
            // 
            // comboBox_Type
            // 
            this.comboBox_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Type.FormattingEnabled = true;
            this.comboBox_Type.Items.AddRange(new object[] {
            "전체",
            "수계",
            "댐",
            "설명",
            "등록일시",
            "모의일시",
            "현재일시"});
            this.comboBox_Type.Location = new System.Drawing.Point(12, 11);
            this.comboBox_Type.Name = "comboBox_Type";
            this.comboBox_Type.Size = new System.Drawing.Size(86, 20);
            this.comboBox_Type.TabIndex = 23;
            this.comboBox_Type.SelectedIndexChanged += new System.EventHandler(this.comboBox_Type_SelectedIndexChanged);
            // 
            // button_AllSelect
            // 
            this.button_AllSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_AllSelect.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_AllSelect.FocusRectangleEnabled = true;
            this.button_AllSelect.Image = null;
            this.button_AllSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_AllSelect.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_AllSelect.ImageBorderEnabled = false;
            this.button_AllSelect.ImageDropShadow = false;
            this.button_AllSelect.ImageFocused = null;
            this.button_AllSelect.ImageInactive = null;
            this.button_AllSelect.ImageMouseOver = null;
            this.button_AllSelect.ImageNormal = global::COSFIMSimulatorAdmin.Properties.Resources.properties;
            this.button_AllSelect.ImagePressed = null;
            this.button_AllSelect.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_AllSelect.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_AllSelect.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_AllSelect.Location = new System.Drawing.Point(760, 10);
            this.button_AllSelect.Name = "button_AllSelect";
            this.button_AllSelect.OffsetPressedContent = true;
            this.button_AllSelect.Size = new System.Drawing.Size(56, 23);
            this.button_AllSelect.StretchImage = false;
            this.button_AllSelect.TabIndex = 22;
            this.button_AllSelect.Text = "전체";
            this.button_AllSelect.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button_AllSelect.TextDropShadow = true;
            this.button_AllSelect.Click += new System.EventHandler(this.button_AllSelect_Click);
            // 
            // button_New
            // 
            this.button_New.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_New.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_New.FocusRectangleEnabled = true;
            this.button_New.Image = null;
            this.button_New.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_New.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_New.ImageBorderEnabled = false;
            this.button_New.ImageDropShadow = false;
            this.button_New.ImageFocused = null;
            this.button_New.ImageInactive = null;
            this.button_New.ImageMouseOver = null;
            this.button_New.ImageNormal = global::COSFIMSimulatorAdmin.Properties.Resources._new;
            this.button_New.ImagePressed = null;
            this.button_New.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_New.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_New.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_New.Location = new System.Drawing.Point(704, 10);
            this.button_New.Name = "button_New";
            this.button_New.OffsetPressedContent = true;
            this.button_New.Size = new System.Drawing.Size(56, 23);
            this.button_New.StretchImage = false;
            this.button_New.TabIndex = 20;
            this.button_New.Text = "신규";
            this.button_New.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button_New.TextDropShadow = true;
            this.button_New.Click += new System.EventHandler(this.button_New_Click);
            // 
            // button_Save
            // 
            this.button_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.button_Save.Location = new System.Drawing.Point(816, 10);
            this.button_Save.Name = "button_Save";
            this.button_Save.OffsetPressedContent = true;
            this.button_Save.Size = new System.Drawing.Size(56, 23);
            this.button_Save.StretchImage = false;
            this.button_Save.TabIndex = 17;
            this.button_Save.Text = "저장";
            this.button_Save.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button_Save.TextDropShadow = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_Export
            // 
            this.button_Export.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Export.FocusRectangleEnabled = true;
            this.button_Export.Image = null;
            this.button_Export.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Export.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Export.ImageBorderEnabled = false;
            this.button_Export.ImageDropShadow = false;
            this.button_Export.ImageFocused = null;
            this.button_Export.ImageInactive = null;
            this.button_Export.ImageMouseOver = null;
            this.button_Export.ImageNormal = global::COSFIMSimulatorAdmin.Properties.Resources.save;
            this.button_Export.ImagePressed = null;
            this.button_Export.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Export.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Export.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Export.Location = new System.Drawing.Point(104, 10);
            this.button_Export.Name = "button_Export";
            this.button_Export.OffsetPressedContent = true;
            this.button_Export.Size = new System.Drawing.Size(56, 23);
            this.button_Export.StretchImage = false;
            this.button_Export.TabIndex = 19;
            this.button_Export.Text = "출력";
            this.button_Export.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button_Export.TextDropShadow = true;
            this.button_Export.Click += new System.EventHandler(this.button_Export_Click);
            // 
            // button_Search
            // 
            this.button_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Search.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Search.FocusRectangleEnabled = true;
            this.button_Search.Image = null;
            this.button_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Search.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Search.ImageBorderEnabled = false;
            this.button_Search.ImageDropShadow = false;
            this.button_Search.ImageFocused = null;
            this.button_Search.ImageInactive = null;
            this.button_Search.ImageMouseOver = null;
            this.button_Search.ImageNormal = global::COSFIMSimulatorAdmin.Properties.Resources.zoom;
            this.button_Search.ImagePressed = null;
            this.button_Search.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Search.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Search.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Search.Location = new System.Drawing.Point(584, 10);
            this.button_Search.Name = "button_Search";
            this.button_Search.OffsetPressedContent = true;
            this.button_Search.Size = new System.Drawing.Size(56, 23);
            this.button_Search.StretchImage = false;
            this.button_Search.TabIndex = 19;
            this.button_Search.Text = "검색";
            this.button_Search.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button_Search.TextDropShadow = true;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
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
            this.button_Delete.Location = new System.Drawing.Point(872, 10);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.OffsetPressedContent = true;
            this.button_Delete.Size = new System.Drawing.Size(56, 23);
            this.button_Delete.StretchImage = false;
            this.button_Delete.TabIndex = 18;
            this.button_Delete.Text = "삭제";
            this.button_Delete.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button_Delete.TextDropShadow = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 294);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(939, 22);
            this.statusStrip1.TabIndex = 25;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(815, 17);
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar1.Step = 1;
            // 
            // period1
            // 
            this.period1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.period1.Location = new System.Drawing.Point(200, 11);
            this.period1.Name = "period1";
            this.period1.Size = new System.Drawing.Size(376, 21);
            this.period1.TabIndex = 24;
            // 
            // SenarioForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(939, 316);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.comboBox_Type);
            this.Controls.Add(this.button_AllSelect);
            this.Controls.Add(this.numericUpDown);
            this.Controls.Add(this.button_New);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.button_Export);
            this.Controls.Add(this.button_Search);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.sheet);
            this.Controls.Add(this.period1);
            this.Controls.Add(this.textBox_Search);
            this.Name = "SenarioForm";
            this.Text = "시나리오 관리";
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Header clicks report a negative row or column and are ignored.
        /// </summary>
        private void sheet_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            if (e.Row < 0 || e.Column < 0)
                return;
            
            // Columns 12 and 13 hold the upload and download buttons. The case labels are derived
            // from SEQNO_COLUMN_INDEX, so changing that constant moves them too.
            switch (e.Column)
            {
                case SenarioForm.SEQNO_COLUMN_INDEX - 2:
                    FileUpLoad(e.Row);
                    break;
                case SenarioForm.SEQNO_COLUMN_INDEX - 1:
                    FileDownLoad(e.Row);
                    break;
            }

            // A button click in any data column from 1 to 11 flags the row as changed. The upload
            // and download columns do not.
            if (e.Column > 0 && e.Column < SenarioForm.SEQNO_COLUMN_INDEX - 2)
                sheet.ActiveSheet.Cells[e.Row, 0].Value = true;
        }

        /// <summary>
        /// Raised when a combo cell's selection changes, which happens in column 2 (water system)
        /// or column 3 (dam).
        /// </summary>
        private void sheet_ComboSelChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            if (e.Row < 0 || e.Column < 0)
                return;

            // Changing the water system rebuilds that row's dam list. The dam is then set to entry
            // 1, the first real dam, because entry 0 is the downstream item.
            if (e.Column == 2) // WATER_SYSTEM index
            {
                this.CreateDamComboItems(e.Row);
                // ItemData[1] exists only when the chosen river has at least one dam in
                // river.Data. Otherwise the list holds just the downstream entry.
                sheet.ActiveSheet.Cells[e.Row, 3].Value = (sheet.ActiveSheet.Cells[e.Row, 3].CellType as ComboBoxCellType).ItemData[1];
            }

            // Any combo change flags the row, a dam change in column 3 included.
            sheet.ActiveSheet.Cells[e.Row, 0].Value = true;
        }

        private void sheet_Sheet1_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            // Column 0 is excluded because it is the flag itself. Editing any other cell checks
            // the row so that Save and Export pick it up.
            if (e.Row > -1 && e.Column > 0)
            {
                sheet.ActiveSheet.Cells[e.Row, 0].Value = true;
            }
        }

        private void sheet_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Double clicks on data cells are ignored. Only a header double click changes the
            // sort.
            if (!e.ColumnHeader)
                return;

            // Only columns 1 to 11 map to entries in columnNames. Column 0 and the button columns
            // cannot be sorted.
            if (e.Column < 12)
            {
                SetSortIndicator(e.Column);
                // Sorting runs on the server, so a double click reloads every record and discards
                // any search filter in effect.
                sheet.ActiveSheet.DataSource = RunSortQuery();
                this.DataBinding();
            }
        }

        private void textBox_Search_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box runs the same path as clicking the search button.
            if (e.KeyCode == Keys.Return)
                button_Search.PerformClick();
        }

        private void button_Search_Click(object sender, EventArgs e)
        {
            // Search clears the sort indicators, queries the records and rebinds the grid.
            lock (this)
                Search();
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void button_New_Click(object sender, EventArgs e)
        {
            New();
        }

        private void button_AllSelect_Click(object sender, EventArgs e)
        {
            // Alternates between checking all rows and unchecking them. Save, Search, Delete and
            // Export reset this so the next click checks all rows.
            for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
                sheet.ActiveSheet.Cells[i, 0].Value = isAll;
            isAll = !isAll;
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            // Every checked row is deleted, not just the selected one, and only after the user
            // confirms.
            if (Util.YesNoMessage("정말 삭제 하시겠습니까?") == DialogResult.Yes)
                Delete();
        }

        private void button_Export_Click(object sender, EventArgs e)
        {
            // The save-file dialog in ExportMDB needs an STA thread. A background thread does not
            // keep the process alive after the form closes.
            Thread t = new Thread(new ThreadStart(this.ExportMDB));

            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
        }

        private void comboBox_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items 4 to 6 are date searches and show the period picker in place of the text box.
            // Search uses the same split at index 4.
            period1.Visible = comboBox_Type.SelectedIndex > 3;
            textBox_Search.Visible = !period1.Visible;
        }
        #endregion
        #region Private Methods

        private void Search()
        {
            // The indicators are cleared because the search result comes back in SEQNO order or
            // filtered. Indicators left from an earlier sort would no longer describe the rows.
            for (int i = 0; i < sheet.ActiveSheet.ColumnCount; i++)
                sheet.ActiveSheet.SetColumnSortIndicator(i, SortIndicator.None);

            DataTable seanarioTable = null;
            // Trimmed, so text made only of spaces counts as empty and returns every record.
            String text = textBox_Search.Text.Trim();
            String query = null;
            string code;

            // Items 0 to 3 search by text. Empty text returns every record, whatever item is
            // selected.
            if (comboBox_Type.SelectedIndex < 4)
            {
                if (!String.IsNullOrEmpty(text))
                {
                    switch (comboBox_Type.SelectedIndex)
                    {
                        // Item 0 ignores the text it was given and returns every record.
                        case 0: // 전체
                            seanarioTable = RunQuery();
                            break;
                        case 1: // 수계
                            seanarioTable = RunQuery();
                            // The river name is resolved to its code through riverSet. The filter
                            // compares against the seven-digit padded form that the water system
                            // combo stores and Save writes. With no wildcard, like matches only
                            // the whole value.
                            code = ToWaterSystemCode(text);
                            // A name that matches no river leaves the table unfiltered, so every
                            // record is shown.
                            if (code == null)
                                break;
                            (seanarioTable.DefaultView).RowFilter = string.Format("수계 like '{0}'", code.PadRight(7, '0'));
                            // ToTable copies only the rows that pass the filter, so the bound
                            // table carries no filter of its own.
                            seanarioTable = (seanarioTable.DefaultView).ToTable();
                            break;
                        case 2: // 댐
                            seanarioTable = RunQuery();
                            // The dam name resolves to its DBCode, the same value the dam combo
                            // keeps as ItemData. It is compared without padding.
                            code = ToDamCode(text);
                            if (code == null)
                                break;
                            (seanarioTable.DefaultView).RowFilter = string.Format("댐 like '{0}'", code);
                            seanarioTable = (seanarioTable.DefaultView).ToTable();
                            break;
                        case 3: // 설명
                            // The search text is placed inside a LIKE literal, so single quotes
                            // are doubled first.
                            query = string.Format("select SEQNO, HYDCD, DAMCD, STARTDT, REGDT, RSTARTDT, TOTHR, RATIO, TIMEUNIT, KEYID, HISTORY, ENDFLAG from  {0} where HISTORY like '%{1}%' order by SEQNO", "DUBIMTBINFL", EscapeQuote(text));
                            seanarioTable = RunQuery(query);
                            break;
                    }
                }
                else // 비어있으면 전체 리턴
                {
                    seanarioTable = RunQuery();
                }
            }
            else // 시간 조회
            {
                // The date items query the database directly with the picker's range and ignore
                // the search text.
                switch (comboBox_Type.SelectedIndex)
                {
                    case 4:
                        // Items 4, 5 and 6 map to REGDT, STARTDT and RSTARTDT, in the order the
                        // combo lists them.
                        query = GetSubQuery("REGDT");
                        seanarioTable = RunQuery(query);
                        break;
                    case 5:
                        query = GetSubQuery("STARTDT");
                        seanarioTable = RunQuery(query);
                        break;
                    case 6:
                        query = GetSubQuery("RSTARTDT");
                        seanarioTable = RunQuery(query);
                        break;
                }
            }

            // Binding a new table replaces every row in the grid, so checked edits and new rows
            // that were never saved are dropped.
            sheet.ActiveSheet.DataSource = seanarioTable;
            isAll = true;
            // Column 3 has no combo at column level, so every rebind must rebuild the dam list of
            // each row.
            this.DataBinding();
        }

        /// <summary>
        /// The dates are compared as strings in yyyyMMddHHmm form, from 0100 on the start day
        /// through 2400 on the end day. For example, 2015-10-20 to 2015-10-21 gives '201510200100'
        /// to '201510212400'.
        /// </summary>
        private string GetSubQuery(string column)
        {
            // The digits inside the format strings come through as literal text, because 0, 1, 2
            // and 4 are not date format specifiers. Only yyyy, MM and dd are replaced.
            return string.Format("select SEQNO, HYDCD, DAMCD, STARTDT, REGDT, RSTARTDT, TOTHR, RATIO, TIMEUNIT, KEYID, HISTORY, ENDFLAG from  {0} where {1} >= '{2}' and {1} <= '{3}' order by SEQNO"
                , "DUBIMTBINFL", column, period1.Start.ToString("yyyyMMdd0100"), period1.End.ToString("yyyyMMdd2400"));
        }

        /// <summary>
        /// Doubles single quotes for SQL string literals. A null value is returned unchanged.
        /// </summary>
        private string EscapeQuote(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }

        private string ToWaterSystemCode(string name)
        {
            // Returns null when riverSet has no river of that name. Search treats that as no
            // filter at all.
            COSFIM.Data.River river = riverSet.GetRiver(name);
            return river == null ? null : river.Code.ToString();
        }

        private string ToDamCode(string name)
        {
            // Returns null when no dam option of that name is found, which again leaves the search
            // unfiltered.
            COSFIM.Data.BaseOptionData baseOptionData = riverSet.GetOptionData(name);
            return baseOptionData == null ? null : baseOptionData.DBCode.ToString();
        }

        /// <summary>
        /// The cell shows the river name but stores the 7-digit padded code, because EditorValue is
        /// ItemData.
        /// </summary>
        private void CreateWaterSystemComboItems()
        {
            ComboBoxCellType BoxCellType = new ComboBoxCellType();
            BoxCellType.EditorValue = EditorValue.ItemData;
            // The Items and ItemData arrays share an index, so entry i's name and code come from
            // the same river.
            BoxCellType.Items = new string[riverSet.Count];
            BoxCellType.ItemData = new string[riverSet.Count];

            for (int i = 0; i < BoxCellType.Items.Length; i++)
            {
                BoxCellType.Items[i] = riverSet[i].Name;
                BoxCellType.ItemData[i] = riverSet[i].Code.ToString().PadRight(7, '0');
            }
            // Set once at column level, so every row shares this water system list, unlike the dam
            // column.
            sheet.ActiveSheet.Columns[2].CellType = BoxCellType;
        }

        /// <summary>
        /// Each row gets its own dam list, since the list depends on the water system chosen in
        /// column 2. Item 0 is the downstream point and carries the river's padded code. Items 1
        /// and after carry each dam's DBCode.
        /// </summary>
        private void CreateDamComboItems(int row)
        {
            // A row that has no cell type of its own gets a new combo. An existing one is reused
            // and its arrays are replaced.
            if (sheet.ActiveSheet.Cells[row, 3].CellType == null)
            {
                sheet.ActiveSheet.Cells[row, 3].CellType = new ComboBoxCellType();
            }
            ComboBoxCellType BoxCellType = sheet.ActiveSheet.Cells[row, 3].CellType as ComboBoxCellType;

            String riverName = sheet.ActiveSheet.Cells[row, 2].Text;
            // The lookup uses the displayed river name in column 2, so column 2's combo must
            // already hold a value from riverSet.
            River river = riverSet[riverName];

            BoxCellType.EditorValue = EditorValue.ItemData;
            // One slot more than the river's dam count, to hold the downstream item. A river with
            // 3 dams gives 4 entries.
            BoxCellType.Items = new string[river.Data.Length + 1];
            BoxCellType.ItemData = new string[river.Data.Length + 1];

            BoxCellType.Items[0] = "하류";
            BoxCellType.ItemData[0] = river.Code.ToString().PadRight(7, '0');

            for (int i = 1; i < BoxCellType.Items.Length; i++)
            {
                // Entry i takes dam i - 1 from river.Data, because slot 0 is already the
                // downstream item.
                BoxCellType.Items[i] = ((BaseOptionData)river.Data[i-1]).Name;
                BoxCellType.ItemData[i] = ((BaseOptionData)river.Data[i-1]).DBCode.ToString();
            }
        }

        private void FileUpLoad(int row)
        {
            // A locked download cell marks a row that is not yet in the database. It is inserted
            // first so that a SEQNO exists for the file. It is then unlocked and unchecked so that
            // Save does not insert it a second time.
            if (sheet.ActiveSheet.Cells[row, 13].Locked)
            {
                InsertSenario(row);
                sheet.ActiveSheet.Cells[row, 13].Locked = false;
                sheet.ActiveSheet.Cells[row, 0].Value = false;
            }

            SaveLoadManager saveLoadManager = new SaveLoadManager();

            saveLoadManager.Title = "업로드할 시나리오 압축 파일을 지정 합니다.";
            saveLoadManager.Filter = "압축파일(*.zip)|*.zip";

            if (saveLoadManager.Load())
            {
                // The file is stored under the row's SEQNO from the hidden column, which the
                // insert above guarantees for a new row.
                provider.SenarioFileUpLoad(sheet.ActiveSheet.Cells[row, SenarioForm.SEQNO_COLUMN_INDEX].Value.ToString(), saveLoadManager.FileName);
                DRARODOR.Util.InfoMessage("업로드 완료!");
            }
        }

        private void FileDownLoad(int row)
        {
            SaveLoadManager saveLoadManager = new SaveLoadManager();

            saveLoadManager.Title = "다운로드할 시나리오 압축 파일을 지정 합니다.";
            saveLoadManager.Filter = "압축파일(*.zip)|*.zip";
            // The suggested file name combines the dam and description as displayed, for example
            // "dam-description.zip".
            saveLoadManager.FileName = String.Format("{0}-{1}.zip", sheet.ActiveSheet.Cells[row, 3].Text, sheet.ActiveSheet.Cells[row, 9].Text);
            // The download runs only when Save returns true. A provider failure is traced and
            // shown in an error box instead of being thrown to the caller.
            if (saveLoadManager.Save())
            {
                try
                {
                    provider.SenarioFileDownLoad(sheet.ActiveSheet.Cells[row, SenarioForm.SEQNO_COLUMN_INDEX].Value.ToString(), saveLoadManager.FileName);
                    DRARODOR.Util.InfoMessage("다운로드 완료!");
                }
                catch (Exception ee)
                {
                    TraceWriter(ee);
                    MessageBox.Show(@"파일을 업로드 하지 않았습니다.", @"다운로드 실패!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Every editable field, TIMEUNIT included, is written back by SEQNO.
        /// </summary>
        private void UpDateSenario(int row)
        {
            // The placeholders do not follow the SET order: {10} (TIMEUNIT) comes from column 8,
            // and {11} (SEQNO) from the hidden column. REGDT is not part of the update, so the
            // registration time stays as inserted.
            String updateQuery = "update {0} set HYDCD = '{1}', DAMCD = '{2}', STARTDT = '{3}', RSTARTDT = '{4}', TOTHR = '{5}', RATIO = '{6}', HISTORY = '{7}', KEYID = '{8}', ENDFLAG = '{9}', TIMEUNIT = '{10}' where SEQNO = '{11}'";
            String query = string.Format(updateQuery,
                                            "DUBIMTBINFL",
                                            EscapeQuote(Convert.ToString(sheet.ActiveSheet.Cells[row, 2].Value)),
                                            EscapeQuote(Convert.ToString(sheet.ActiveSheet.Cells[row, 3].Value)),
                                            DateToString(sheet.ActiveSheet.Cells[row, 4].Text),
                                            DateToString(sheet.ActiveSheet.Cells[row, 5].Text),
                                            EscapeQuote(sheet.ActiveSheet.Cells[row, 6].Text),
                                            EscapeQuote(sheet.ActiveSheet.Cells[row, 7].Text),
                                            EscapeQuote(sheet.ActiveSheet.Cells[row, 9].Text),
                                            EscapeQuote(sheet.ActiveSheet.Cells[row, 10].Text),
                                            Convert.ToBoolean(sheet.ActiveSheet.Cells[row, 11].Value) ? "1" : "0",
                                            EscapeQuote(sheet.ActiveSheet.Cells[row, 8].Text),
                                            EscapeQuote(sheet.ActiveSheet.Cells[row, SenarioForm.SEQNO_COLUMN_INDEX].Text));
            
            provider.SingleUpdateQuery(query);
        }

        private void InsertSenario(int row)
        {
            // The key is taken from the provider before the insert and written into the hidden
            // column afterward. Later updates, uploads and deletes on this row rely on that value.
            String seqno = provider.CreateSenarioSeqNo();

            SheetView view = sheet.ActiveSheet;

            // KEYID and ENDFLAG are not inserted. They reach the database only through a later
            // update of the row.
            String insertQuery = "insert into {0}(SEQNO, HYDCD, DAMCD, STARTDT, RSTARTDT, TOTHR, RATIO, HISTORY, REGDT, TIMEUNIT) values('{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}')";
            String query = string.Format(insertQuery,
                                            "DUBIMTBINFL",
                                            EscapeQuote(seqno),
                                            EscapeQuote(Convert.ToString(view.Cells[row, 2].Value)),
                                            EscapeQuote(Convert.ToString(view.Cells[row, 3].Value)),
                                            DateToString(view.Cells[row, 4].Text),
                                            DateToString(view.Cells[row, 5].Text),
                                            EscapeQuote(view.Cells[row, 6].Text),
                                            EscapeQuote(view.Cells[row, 7].Text),
                                            EscapeQuote(view.Cells[row, 9].Text),
                                            DateToString(view.Cells[row, 1].Text),
                                            EscapeQuote(view.Cells[row, 8].Text));

            provider.SingleUpdateQuery(query);

            sheet.ActiveSheet.Cells[row, SenarioForm.SEQNO_COLUMN_INDEX].Text = seqno;
        }

        private void DeleteSenario(int row)
        {
            // Deletes the record whose SEQNO is in the row's hidden column.
            String deleteQuery = "delete from {0} where SEQNO = '{1}'";
            String query = string.Format(deleteQuery,
                                            "DUBIMTBINFL",
                                            EscapeQuote(sheet.ActiveSheet.Cells[row, SenarioForm.SEQNO_COLUMN_INDEX].Text));
            provider.SingleUpdateQuery(query);
        }

        /// <summary>
        /// Converts the sheet's display format into the stored form used by SimpleDateTime.
        /// </summary>
        private string DateToString(string text)
        {
            // ParseExact with a null provider uses the current culture. Text that does not match
            // the pattern throws a FormatException.
            return new SimpleDateTime(DateTime.ParseExact(text, "yyyy-MM-dd HH:mm", null)).ToString();
        }

        private DataTable RunQuery()
        {
            // The full, unfiltered list in SEQNO order, used by Search when no filter applies and
            // by the first load in the indexer.
            return RunQuery(String.Format("select SEQNO, HYDCD, DAMCD, STARTDT, REGDT, RSTARTDT, TOTHR, RATIO, TIMEUNIT, HISTORY, KEYID, ENDFLAG from {0} order by SEQNO", "DUBIMTBINFL"));
        }

        /// <summary>
        /// The columns are built in the same order as the sheet columns, with SEQNO last at index
        /// 14. This order is what keeps SEQNO_COLUMN_INDEX valid.
        /// </summary>
        private DataTable RunQuery(string query)
        {
            // The provider's rows are remapped because the selected column order differs from the
            // sheet's layout, and binding places columns by position.
            DataTable dataTable = provider.SingleSelectQuery(query, "항목");
            DataTable returnTable = new DataTable();

            // A column added without a type holds strings, so dates and numbers are kept as text
            // and the sheet's cell types format them.
            returnTable.Columns.Add("선택");
            returnTable.Columns.Add("등록일시");
            returnTable.Columns.Add("수계", typeof(String));
            returnTable.Columns.Add("댐", typeof(String));
            returnTable.Columns.Add("모의일시");
            returnTable.Columns.Add("실제일시");
            returnTable.Columns.Add("총연산시간");
            returnTable.Columns.Add("배율");
            returnTable.Columns.Add("시간구분");
            returnTable.Columns.Add("설명");
            returnTable.Columns.Add("대표ID");
            returnTable.Columns.Add("종료");
            returnTable.Columns.Add("업로드");
            returnTable.Columns.Add("다운로드");
            returnTable.Columns.Add("SEQNO");

            foreach (DataRow row in dataTable.Rows)
            {
                DataRow newRow = returnTable.NewRow();
                // The stored date text is parsed back with SimpleDateTime, the counterpart of the
                // form DateToString writes.
                newRow["등록일시"] = SimpleDateTime.Parse(row["REGDT"].ToString()).Date;
                newRow["수계"] = row["HYDCD"];
                newRow["댐"] = row["DAMCD"];
                newRow["모의일시"] = SimpleDateTime.Parse(row["STARTDT"].ToString()).Date;
                newRow["실제일시"] = SimpleDateTime.Parse(row["RSTARTDT"].ToString()).Date;
                newRow["총연산시간"] = row["TOTHR"];
                newRow["배율"] = row["RATIO"];
                newRow["시간구분"] = row["TIMEUNIT"];
                newRow["설명"] = row["HISTORY"];
                newRow["대표ID"] = row["KEYID"];
                newRow["SEQNO"] = row["SEQNO"];
                // Any stored ENDFLAG other than "0" counts as finished.
                newRow["종료"] = row["ENDFLAG"].ToString() == "0" ? false : true;

                returnTable.Rows.Add(newRow);
            }
            return returnTable;
        }

        private void DataBinding()
        {
            // The handler is detached while the dam combos are rebuilt, so that filling cells does
            // not flag every row as changed.
            sheet_Sheet1.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_Sheet1_CellChanged);
            SheetView view = sheet.ActiveSheet;

            // Each bound row's dam combo is rebuilt from the river name shown in its column 2.
            for (int i = 0; i < view.RowCount; i++)
            {
                string waterSystemCode = view.Cells[i, 3].Value.ToString();

                //damcode -> damname
                this.CreateDamComboItems(i);
            }
            // Reattached afterward so that later edits by the user flag rows again.
            sheet_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_Sheet1_CellChanged);
        }

        private void Save()
        {
            // Only checked rows are written. A locked download cell means insert; anything else
            // means update. Each row is unchecked once it has been written.
            for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
            {
                if (Convert.ToBoolean(sheet.ActiveSheet.Cells[i, 0].Value))
                {
                    if (sheet.ActiveSheet.Cells[i, 13].Locked)
                    {
                        InsertSenario(i);
                        // Unlocking marks the row as stored, so the next save of that row updates
                        // instead of inserting.
                        sheet.ActiveSheet.Cells[i, 13].Locked = false;
                    }
                    else
                    {
                        UpDateSenario(i);
                    }
                    sheet.ActiveSheet.Cells[i, 0].Value = false;
                }
            }
            isAll = true;
            DRARODOR.Util.InfoMessage("저장 완료!");
        }

        private void New()
        {
            SheetView view = sheet.ActiveSheet;
            // The first new row's index is the old row count. With 3 rows and a spinner value of
            // 2, rows 3 and 4 are filled.
            int index = view.RowCount;
            // Adds as many rows as the spinner shows, at least 1. Each new row starts checked and
            // locked, so Save inserts it.
            view.RowCount += (int)numericUpDown.Value;
            // One timestamp is taken for all new rows, so they share the same registration, start
            // and current times.
            DateTime now = DateTime.Now;
            for (int i = index; i < view.RowCount; i++)
            {
                view.Cells[i, 0].Value = true;
                view.Cells[i, 1].Value = now;
                view.Cells[i, 2].Value = DEFAULT_WATER_SYSTEM;
                // The dam list must exist before the dam value is set, because the value has to
                // match an ItemData entry.
                this.CreateDamComboItems(i);
                view.Cells[i, 3].Value = DEFAULT_DAM;
                view.Cells[i, 4].Value = now;
                view.Cells[i, 5].Value = now;
                view.Cells[i, 6].Value = DEFAULT_TOTAL_HOUR;
                view.Cells[i, 7].Value = "5";
                view.Cells[i, 8].Value = DEFAULT_TIMEUNIT;
                view.Cells[i, 13].Locked = true;
            }
        }

        private void Delete()
        {
            for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
            {
                if (Convert.ToBoolean(sheet.ActiveSheet.Cells[i, 0].Value))
                {
                    // The database delete runs before the row is removed, because DeleteSenario
                    // reads SEQNO from that row.
                    DeleteSenario(i);
                    // Removing a row shifts the next row into index i. The index steps back so
                    // that row is not skipped.
                    sheet.ActiveSheet.Rows.Remove(i, 1);
                    i--;
                }
            }
            isAll = true;
            DRARODOR.Util.InfoMessage("삭제 완료!");
        }

        private void ExportMDB()
        {
            // Runs on the export thread. Every read and write of the grid or status strip goes
            // through RunOnUI, while provider calls, file work and MDB writes stay on this thread.
            SaveLoadManager saveLoadManager = new SaveLoadManager();
            saveLoadManager.Title = "MDB의 이름을 지정 합니다.";
            saveLoadManager.Filter = "MDB파일(*.mdb)|*.mdb";
            saveLoadManager.InitialDirectory = @"C:\COSFIM\GUI\ACCESS\";
            if (saveLoadManager.Save())
            {
                // The using block disposes the MDB writer when the loop ends, when the method
                // returns early, or when an exception leaves the block.
                using (ExportMDB export = new ExportMDB(saveLoadManager.FileName))
                {
                    List<string> flSeqNoList = new List<string>();

                    // index counts the scenarios exported so far, for the progress bar. max first
                    // counts the checked rows. rowCount is read once on the UI thread.
                    int index = 0, max = 0, rowCount = 0;
                    // Invoke waits for the delegate to finish, so max and rowCount are filled
                    // before the check below reads them.
                    RunOnUI(delegate
                    {
                        toolStripStatusLabel1.Text = "Export를 시작 합니다.";
                        toolStripProgressBar1.Value = 0;

                        rowCount = sheet.ActiveSheet.RowCount;
                        for (int i = 0; i < rowCount; i++)
                        {
                            if (Convert.ToBoolean(sheet.ActiveSheet.Cells[i, 0].Value))
                                max++;
                        }
                    });

                    // With nothing checked, the method returns before any completion message is
                    // shown.
                    if (max == 0) return;
                    // Percentage per scenario. For example, with 4 checked rows d is 25 and the
                    // bar reads 0, 25, 50 and 75. It is set to 100 after the loop.
                    double d = 100.0 / max;

                    max = 0;

                    // The attachment list is read once for the whole export rather than once per
                    // scenario.
                    DataTable attach = provider.SingleSelectQuery(String.Format("select FLNM, SEQNO from {0}", "DUBIMTATTACHBINFL"), "newTable");

                    // Rows are read by position, so the grid must not gain or lose rows while the
                    // export is running.
                    for (int i = 0; i < rowCount; i++)
                    {
                        bool isChecked = false;
                        String seqNo = null, wsCode = null, damCode = null, startDate = null, realStartDate = null;
                        String toTh = null, ratio = null, timeUnit = null, history = null, toStr = null;
                        // Each row's values are copied into locals on the UI thread. The slower
                        // provider and file work then runs off that thread.
                        RunOnUI(delegate
                        {
                            isChecked = Convert.ToBoolean(sheet.ActiveSheet.Cells[i, 0].Value);
                            if (!isChecked)
                                return;
                            seqNo = sheet.ActiveSheet.Cells[i, SenarioForm.SEQNO_COLUMN_INDEX].Value.ToString();
                            wsCode = sheet.ActiveSheet.Cells[i, 2].Value.ToString();
                            damCode = sheet.ActiveSheet.Cells[i, 3].Value.ToString();
                            startDate = Convert.ToDateTime(sheet.ActiveSheet.Cells[i, 4].Value).ToString("yyyyMMddHHmm");
                            realStartDate = Convert.ToDateTime(sheet.ActiveSheet.Cells[i, 5].Value).ToString("yyyyMMddHHmm");
                            toTh = sheet.ActiveSheet.Cells[i, 6].Value.ToString().Trim();
                            ratio = sheet.ActiveSheet.Cells[i, 7].Value.ToString().Trim();
                            timeUnit = sheet.ActiveSheet.Cells[i, 8].Value.ToString().Trim();
                            history = sheet.ActiveSheet.Cells[i, 9].Value.ToString();
                            toStr = String.Format("{0}수계, {1}(SEQNO:{2})",
                                sheet.ActiveSheet.Cells[i, 2].Text
                                , sheet.ActiveSheet.Cells[i, 3].Text
                                , seqNo);
                        });
                        if (isChecked)
                        {
                            // The scenario's zip bytes are fetched once and used both for the MDB
                            // record and for extracting its message list.
                            byte[] senarioFileBytes = provider.GetSenarioFileBytes(seqNo);

                            export.Insert(seqNo, wsCode, damCode, startDate, realStartDate, toTh, ratio, timeUnit, history, senarioFileBytes);

                            RunOnUI(delegate { this.toolStripStatusLabel1.Text = toStr + " 시나리오를 Export 합니다."; });

                            //zip 파일 풀기
                            String tempFile = @"C:\COSFIM\GUI\TEMP\temp.zip";
                            // Every scenario's archive is written to the same temp file and
                            // extracted into the same folder. The message.txt read next therefore
                            // comes from the current scenario only.
                            File.WriteAllBytes(tempFile, senarioFileBytes);
                            ZipWrapper.Extract(tempFile, @"C:\COSFIM\GUI\TEMP\");

                            String m = @"C:\COSFIM\GUI\TEMP\message.txt";
                            if (File.Exists(m))
                            {
                                MessageList list = new MessageList();
                                // message.txt is split on CRLF with empty lines dropped and then
                                // parsed into messages. Only messages with a FileSeqNo lead to
                                // attachments.
                                list.Parse(((TextStreamReader)DRARODOR.IO.StreamReader.Open(m)).Read().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
                                foreach (COSFIMSimulator.Data.Message message in list)
                                {
                                    // flSeqNoList keeps an attachment shared by several scenarios
                                    // from being exported more than once. The finally block
                                    // records it even when the copy fails, so it is not tried
                                    // again.
                                    if (message.FileSeqNo != null && !flSeqNoList.Contains(message.FileSeqNo))
                                    {
                                        try
                                        {
                                            // Searches the attachment table read before the loop.
                                            // A FileSeqNo with no matching row is skipped but
                                            // still recorded by the finally block.
                                            DataRow[] dataRows = attach.Select("SEQNO = '" + EscapeQuote(message.FileSeqNo) + "'");
                                            if (dataRows.Length > 0)
                                            {
                                                String fileName = dataRows[0]["FLNM"].ToString();
                                                byte[] attachBytes = provider.AddSenarioDataDownLoad(message.FileSeqNo);
                                                // The attachment is stored with the current time and
                                                // the description of the first exported scenario
                                                // that referenced it.
                                                export.InsertAttach(message.FileSeqNo, DateTime.Now.ToString("yyyyMMddHHmm"), history, fileName, attachBytes);
                                            }
                                        }
                                        finally
                                        {
                                            flSeqNoList.Add(message.FileSeqNo);
                                        }
                                    }

                                }
                            }
                            RunOnUI(delegate
                            {
                                // index is raised only after the bar is set, so the bar shows the
                                // share finished before this scenario. With d at 25, the first
                                // scenario shows 0.
                                this.toolStripProgressBar1.Value = (int)(d * (index));
                                this.toolStripStatusLabel1.Text = string.Format("{0} 시나리오를 Export 했습니다.({1}%)", toStr, this.toolStripProgressBar1.Value);
                            });
                            index++;
                            Thread.Sleep(10);
                            // Unchecking the exported row keeps it from being exported again and
                            // from the save prompt when the form closes.
                            RunOnUI(delegate { sheet.ActiveSheet.Cells[i, 0].Value = false; });
                        }
                    }
                }
                // Runs after the using block has disposed the MDB writer. The early return when no
                // rows are checked skips it.
                RunOnUI(delegate
                {
                    isAll = true;
                    this.toolStripStatusLabel1.Text = "전체 시나리오를 Export 했습니다.";
                    this.toolStripProgressBar1.Value = 100;
                });
            }
        }

        private void RunOnUI(MethodInvoker action)
        {
            // Off the UI thread the delegate runs through Invoke, which waits until it is done, so
            // any locals the delegate fills are set before the caller reads them.
            if (this.InvokeRequired)
                this.Invoke(action);
            else
                action();
        }

        /// <summary>
        /// Each double click cycles the column through none, ascending, descending and back to
        /// none.
        /// </summary>
        private void SetSortIndicator(int column)
        {
            SheetView view = sheet.ActiveSheet;
            SortIndicator indicator = view.GetColumnSortIndicator(column);
            // Reading the current indicator and stepping it keeps one column's order independent
            // of the others.
            switch (indicator)
            {
                case SortIndicator.None:
                    indicator = SortIndicator.Ascending;
                    break;
                case SortIndicator.Ascending:
                    indicator = SortIndicator.Descending;
                    break;
                case SortIndicator.Descending:
                    indicator = SortIndicator.None;
                    break;
            }
            view.SetColumnSortIndicator(column, indicator);
        }

        private DataTable RunSortQuery()
        {
            StringBuilder query = new StringBuilder(256);
            query.AppendFormat("select SEQNO, HYDCD, DAMCD, STARTDT, REGDT, RSTARTDT, TOTHR, RATIO, TIMEUNIT, HISTORY, KEYID, ENDFLAG from {0}", "DUBIMTBINFL");
            bool showOrder = false;

            // Sorted columns are added to the ORDER BY from left to right, so the leftmost sorted
            // column takes precedence.
            for (int i = 0; i < columnNames.Length; i++)
            {
                // Sheet column i + 1 pairs with columnNames[i]. For example, descending on column
                // 2 and ascending on column 4 give "order by HYDCD desc, STARTDT". With no
                // indicators set there is no ORDER BY at all.
                SortIndicator sort = sheet.ActiveSheet.GetColumnSortIndicator(i + 1);
                if (sort != SortIndicator.None)
                {
                    if (!showOrder)
                    {
                        query.Append(" order by ");
                        showOrder = true;
                    }
                    else
                        query.Append(", ");
                    query.Append(columnNames[i]);
                    if (sort == SortIndicator.Descending)
                        query.Append(" desc");
                }
            }
            
            return RunQuery(query.ToString());
        }

        #endregion
        #region Public Properties
        /// <summary>
        /// Index 0 must be assigned before index 1: setting the provider calls DataBinding, which
        /// builds dam lists from riverSet and fails while it is still null.
        /// </summary>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                switch (index)
                {
                    case 0:
                        // Casting with as leaves riverSet null for a value of another type. The
                        // combo build on the next line then fails on riverSet.Count.
                        riverSet = value as RiverSet;
                        CreateWaterSystemComboItems();
                        break;
                    case 1:
                        provider = value as BaseProvider;
                        // The first query runs here, so the grid stays empty until the provider is
                        // assigned.
                        sheet.ActiveSheet.DataSource = RunQuery();
                        this.DataBinding();

                        // The export button is shown only for administrators.
                        this.button_Export.Visible = this.provider.Power == Power.Admin;

                        // Column 14 exists only after binding: the designer sheet has 14 columns,
                        // and the bound table adds SEQNO as the 15th. These lines must therefore
                        // follow the DataSource assignment.
                        sheet.ActiveSheet.Columns[SenarioForm.SEQNO_COLUMN_INDEX].CellType = new TextCellType();
                        sheet.ActiveSheet.Columns[SenarioForm.SEQNO_COLUMN_INDEX].Visible = false;

                        // The centre alignment from the designer is applied again after binding.
                        sheet.ActiveSheet.AlternatingRows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                        sheet.ActiveSheet.AlternatingRows[0].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                        sheet.ActiveSheet.AlternatingRows[1].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                        sheet.ActiveSheet.AlternatingRows[1].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

                        break;
                }
            }
        }
        #endregion
    }
}
