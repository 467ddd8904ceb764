/*
 * Lets the user view and edit a river's runoff and channel-routing parameters in two ways: one
 * station at a time through a strip of eight sliders, or all stations at once through a grid whose
 * rows are parameters and whose columns are stations. Setting the indexer with a River rebuilds
 * the station tabs and applies the rainfall and routing methods to slider titles and grid rows. It
 * then fills the sliders through DataBinding and the grid through SetAt. A slider edit runs
 * ParameterControl_ValueChanged, which writes into the river's parameter arrays and pushes before
 * and after snapshots onto an undo stack. A grid edit runs sprRateParameter_Change, which clamps
 * and writes back through GetAt and then rebinds the sliders. Because the strip and the grid feed
 * each other, most methods detach the opposite handler first and reattach it in a finally block.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using FarPoint.Win.Spread;
using DRARODOR.Controls;
using COSFIM.Data;
using DRARODOR.Data;
using DRARODOR.Component;
using COSFIM.Controls;

namespace COSFIM.Forms
{
    /// <summary>
    /// 매개변수 조정 폼.
    /// 유역 및 하도추적 지점별 매개변수를 슬라이더와 표로 조정한다.
    /// </summary>
    public class ParameterForm : DRARODOR.Forms.BaseForm, IUnitPart
    {
        /// <summary>
        /// Raised with the clicked button as sender and the original event arguments when the save
        /// button is pressed; this form stores nothing itself.
        /// </summary>
        public event EventHandler ParameterMgrFormClick;
        /// <summary>
        /// Raised with this form as sender when the Fsa button is pressed; the form only shows the
        /// Fsa state, through IsFsa.
        /// </summary>
        public event EventHandler FsaClick;
        /// <summary>
        /// Raised by OnParameterInit once button_Init_Click has reset the values and refreshed the
        /// sliders and the grid.
        /// </summary>
        public event EventHandler ParameterInit;

        /// <summary>
        /// Passed as the flags argument in both SetWindowPos calls, so activation and deactivation
        /// differ only in the insert-after handle they pass.
        /// </summary>
        private const int TOPMOSTFLAGS = 0x0010;
        /// <summary>
        /// Insert-after handle passed only by OnDeactivate.
        /// </summary>
        private const int HWND_NOTOPMOST = -2;

        /// <summary>
        /// Owns the tooltip component; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DRARODOR.Controls.ParameterControl ParameterControl1;
        private DRARODOR.Controls.ParameterControl ParameterControl2;
        private DRARODOR.Controls.ParameterControl ParameterControl3;
        private DRARODOR.Controls.ParameterControl ParameterControl4;
        private DRARODOR.Controls.ParameterControl ParameterControl5;
        private DRARODOR.Controls.ParameterControl ParameterControl6;
        private DRARODOR.Controls.ParameterControl ParameterControl7;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
        /// <summary>
        /// Station tabs, each holding one MiddleStation; the selected index decides which data
        /// object every handler reads and writes.
        /// </summary>
        private System.Windows.Forms.TabControl tabParameter_BasinChose;
        private System.Windows.Forms.TabPage TabPage1;
        private DRARODOR.Controls.Default.DefaultImageButton button_Undo;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TabPage TabPage2;
        /// <summary>
        /// Parameter grid: row r holds parameter r, column 0 holds the row labels, and column c + 1
        /// holds station c.
        /// </summary>
        private DRARODOR.Component.Sheet sprRateParameter;
        private FarPoint.Win.Spread.SheetView sprRateParameter_Sheet1;
        private DRARODOR.Controls.Default.DefaultImageButton button_Init;
        private DRARODOR.Controls.Default.DefaultImageButton button_Save;
        /// <summary>
        /// Switching between the slider page and the grid page refills the grid from the data
        /// through SetAt.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl_ParameterSelect;
        private DRARODOR.Controls.Default.DefaultImageButton button_Fsa;
        private DRARODOR.Controls.Default.DefaultImageButton button_Manual;
        /// <summary>
        /// Shows whether Fsa is set; only the IsFsa setter changes its text.
        /// </summary>
        private DRARODOR.Controls.Default.DefaultLabel label_IsFsa;
        /// <summary>
        /// Eight sliders, numbered 0 to 7; the Tag of each slider is the position of its value
        /// inside one station's Parameter row.
        /// </summary>
        private DRARODOR.Controls.ParameterStrip parameterStrip;
        private DRARODOR.Controls.ParameterControl parameterControl8;
        private DRARODOR.Controls.ParameterControl parameterControl9;
        private DRARODOR.Controls.ParameterControl parameterControl10;
        private DRARODOR.Controls.ParameterControl parameterControl11;
        private DRARODOR.Controls.ParameterControl parameterControl12;
        private DRARODOR.Controls.ParameterControl parameterControl13;
        private DRARODOR.Controls.ParameterControl parameterControl14;
        private DRARODOR.Controls.ParameterControl parameterControl15;

        /// <summary>
        /// 현재 하천 데이터.
        /// </summary>
        private River river;
        /// <summary>
        /// 값 변경 후 모의 자동 수행 여부.
        /// </summary>
        private bool isAuto;
        /// <summary>
        /// 유효강우량 산정법 / 하도추적기법 선택 슬라이드 폼.
        /// </summary>
        private ParameterSlidForm parameterSlidForm;
        /// <summary>
        /// 슬라이드 폼의 활성화 여부.
        /// </summary>
        private bool isActived;

        /// <summary>
        /// 실행취소
        /// </summary>
        private struct UnDoData
        {
            /// <summary>
            /// 멤버 변수입니다.
            /// </summary>
            int index; // 매개변수
            /// <summary>
            /// 멤버 변수입니다.
            /// </summary>
            double[] value;   // index에 해당하는 값

            /// <summary>
            /// UnDoData class의 새 instance를 초기화 합니다.
            /// </summary>
            /// <param name="index">매개변수</param>
            /// <param name="value">매개변수의 값</param>
            public UnDoData(int index, double[] value)
            {
                // The array is kept by reference; the callers in this form pass a Clone, so later
                // edits to the river data do not change a stored snapshot.
                this.index = index;
                this.value = value;
            }

            /// <summary>
            /// 속성 입니다.
            /// </summary>
            public int Index
            {
                set { index = value; }
                get { return index; }
            }
            /// <summary>
            /// 속성 입니다.
            /// </summary>
            public double[] Value
            {
                set { this.value = value; }
                get { return value; }
            }
        }
        /// <summary>
        /// 최초 Ctrl + Z는 중복된 동일 값을 갖기 때문에 제거해준다.
        /// 이를 위한 값.
        /// </summary>
        private bool isFirstPop = true;

        /// <summary>
        /// 멤버 변수입니다.
        /// </summary>
        private Stack<UnDoData> stack = new Stack<UnDoData>();
        /// <summary>
        /// 멤버 변수입니다.
        /// </summary>
        private List<MiddleStation> middleStationList = new List<MiddleStation>();
        /// <summary>
        /// ParameterForm class의 새 instance를 초기화 합니다.
        /// </summary>
        public ParameterForm()
        {
            try
            {
                // InitializeComponent has to run first, because every line after it uses the
                // controls it creates.
                InitializeComponent();
                // The row header is hidden because column 0 already holds the parameter labels.
                sprRateParameter.ActiveSheet.RowHeaderVisible = false;
                this.BackColor = Color.FromArgb(244, 244, 250);

                this.button_Manual.ImageNormal = COSFIM.Forms.Properties.Resources.manual;
                // One slide form is created here and reused for every river; its combo handlers
                // are attached in the indexer setter, not here.
                this.parameterSlidForm = new ParameterSlidForm(this, 0.1F);
                this.parameterSlidForm.SlideDirection = DRARODOR.Forms.SlideForm.SLIDE_DIRECTION.RIGHT;
                this.Icon = COSFIM.Forms.Properties.Resources.properties1;
            }
            catch (Exception e)
            {
                // A failure is only traced, and construction continues with whatever had been set
                // up by then.
                this.TraceWriter(e);
            }
        }

        /// <summary>
        /// 리소스를 사용하는 모든 항목을 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent did not get as far as creating the
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Builds both tab controls and the eight-slider strip, with its titles, ranges and Tags 0
        /// to 7. It also builds an 8-row, 32-column grid whose column 0 holds the labels and stays
        /// frozen while the station columns scroll. The strip's ValueChanged is wired here, and the
        /// station tabs start empty until the indexer setter fills them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.ParameterControl1 = new DRARODOR.Controls.ParameterControl();
            this.ParameterControl2 = new DRARODOR.Controls.ParameterControl();
            this.ParameterControl3 = new DRARODOR.Controls.ParameterControl();
            this.ParameterControl4 = new DRARODOR.Controls.ParameterControl();
            this.ParameterControl5 = new DRARODOR.Controls.ParameterControl();
            this.ParameterControl6 = new DRARODOR.Controls.ParameterControl();
            this.ParameterControl7 = new DRARODOR.Controls.ParameterControl();
            this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.tabParameter_BasinChose = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.button_Undo = new DRARODOR.Controls.Default.DefaultImageButton();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.sprRateParameter = new DRARODOR.Component.Sheet();
            this.sprRateParameter_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.button_Init = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Save = new DRARODOR.Controls.Default.DefaultImageButton();
            this.tabControl_ParameterSelect = new System.Windows.Forms.TabControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.button_Fsa = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Manual = new DRARODOR.Controls.Default.DefaultImageButton();
            this.label_IsFsa = new DRARODOR.Controls.Default.DefaultLabel();
            this.parameterStrip = new DRARODOR.Controls.ParameterStrip();
            this.parameterControl8 = new DRARODOR.Controls.ParameterControl();
            this.parameterControl9 = new DRARODOR.Controls.ParameterControl();
            this.parameterControl10 = new DRARODOR.Controls.ParameterControl();
            this.parameterControl11 = new DRARODOR.Controls.ParameterControl();
            this.parameterControl12 = new DRARODOR.Controls.ParameterControl();
            this.parameterControl13 = new DRARODOR.Controls.ParameterControl();
            this.parameterControl14 = new DRARODOR.Controls.ParameterControl();
            this.parameterControl15 = new DRARODOR.Controls.ParameterControl();
            this.TabPage1.SuspendLayout();
            this.TabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sprRateParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sprRateParameter_Sheet1)).BeginInit();
            this.tabControl_ParameterSelect.SuspendLayout();
            this.parameterStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ParameterControl1
            // 
            this.ParameterControl1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ParameterControl1.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.ParameterControl1.ForeColor = System.Drawing.Color.Sienna;
            this.ParameterControl1.Location = new System.Drawing.Point(0, 0);
            this.ParameterControl1.MaxValue = 5D;
            this.ParameterControl1.MinValue = 0D;
            this.ParameterControl1.Name = "ParameterControl1";
            this.ParameterControl1.Size = new System.Drawing.Size(230, 22);
            this.ParameterControl1.TabIndex = 0;
            this.ParameterControl1.Tag = "0";
            this.ParameterControl1.Title = "K";
            this.ParameterControl1.Value = 2.555556D;
            // 
            // ParameterControl2
            // 
            this.ParameterControl2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ParameterControl2.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.ParameterControl2.ForeColor = System.Drawing.Color.Sienna;
            this.ParameterControl2.Location = new System.Drawing.Point(0, 22);
            this.ParameterControl2.MaxValue = 5D;
            this.ParameterControl2.MinValue = 0D;
            this.ParameterControl2.Name = "ParameterControl2";
            this.ParameterControl2.Size = new System.Drawing.Size(230, 22);
            this.ParameterControl2.TabIndex = 0;
            this.ParameterControl2.Tag = "1";
            this.ParameterControl2.Title = "P";
            this.ParameterControl2.Value = 0D;
            // 
            // ParameterControl3
            // 
            this.ParameterControl3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ParameterControl3.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.ParameterControl3.ForeColor = System.Drawing.Color.Sienna;
            this.ParameterControl3.Location = new System.Drawing.Point(0, 44);
            this.ParameterControl3.MaxValue = 10D;
            this.ParameterControl3.MinValue = 0D;
            this.ParameterControl3.Name = "ParameterControl3";
            this.ParameterControl3.Size = new System.Drawing.Size(230, 22);
            this.ParameterControl3.TabIndex = 0;
            this.ParameterControl3.Tag = "2";
            this.ParameterControl3.Title = "Tl";
            this.ParameterControl3.Value = 6.111111D;
            // 
            // ParameterControl4
            // 
            this.ParameterControl4.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ParameterControl4.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.ParameterControl4.ForeColor = System.Drawing.Color.Sienna;
            this.ParameterControl4.Location = new System.Drawing.Point(0, 66);
            this.ParameterControl4.MaxValue = 5D;
            this.ParameterControl4.MinValue = 0D;
            this.ParameterControl4.Name = "ParameterControl4";
            this.ParameterControl4.Size = new System.Drawing.Size(230, 22);
            this.ParameterControl4.TabIndex = 0;
            this.ParameterControl4.Tag = "3";
            this.ParameterControl4.Title = "f1";
            this.ParameterControl4.Value = 0D;
            // 
            // ParameterControl5
            // 
            this.ParameterControl5.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ParameterControl5.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.ParameterControl5.ForeColor = System.Drawing.Color.Sienna;
            this.ParameterControl5.Location = new System.Drawing.Point(0, 88);
            this.ParameterControl5.MaxValue = 100D;
            this.ParameterControl5.MinValue = 0D;
            this.ParameterControl5.Name = "ParameterControl5";
            this.ParameterControl5.Size = new System.Drawing.Size(230, 22);
            this.ParameterControl5.TabIndex = 0;
            this.ParameterControl5.Tag = "4";
            this.ParameterControl5.Title = "Rsa";
            this.ParameterControl5.Value = 0D;
            // 
            // ParameterControl6
            // 
            this.ParameterControl6.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ParameterControl6.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.ParameterControl6.ForeColor = System.Drawing.Color.Sienna;
            this.ParameterControl6.Location = new System.Drawing.Point(0, 110);
            this.ParameterControl6.MaxValue = 5D;
            this.ParameterControl6.MinValue = 0D;
            this.ParameterControl6.Name = "ParameterControl6";
            this.ParameterControl6.Size = new System.Drawing.Size(230, 22);
            this.ParameterControl6.TabIndex = 0;
            this.ParameterControl6.Tag = "5";
            this.ParameterControl6.Title = "K'";
            this.ParameterControl6.Value = 0D;
            // 
            // ParameterControl7
            // 
            this.ParameterControl7.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ParameterControl7.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.ParameterControl7.ForeColor = System.Drawing.Color.Sienna;
            this.ParameterControl7.Location = new System.Drawing.Point(0, 132);
            this.ParameterControl7.MaxValue = 5D;
            this.ParameterControl7.MinValue = 0D;
            this.ParameterControl7.Name = "ParameterControl7";
            this.ParameterControl7.Size = new System.Drawing.Size(230, 22);
            this.ParameterControl7.TabIndex = 0;
            this.ParameterControl7.Tag = "6";
            this.ParameterControl7.Title = "P'";
            this.ParameterControl7.Value = 0D;
            // 
            // DefaultLabel1
            // 
            this.DefaultLabel1.AutoSize = true;
            this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel1.Location = new System.Drawing.Point(173, 211);
            this.DefaultLabel1.Name = "DefaultLabel1";
            this.DefaultLabel1.Size = new System.Drawing.Size(26, 12);
            this.DefaultLabel1.TabIndex = 46;
            this.DefaultLabel1.Text = "Fsa";
            // 
            // tabParameter_BasinChose
            // 
            this.tabParameter_BasinChose.HotTrack = true;
            this.tabParameter_BasinChose.Location = new System.Drawing.Point(13, 9);
            this.tabParameter_BasinChose.Name = "tabParameter_BasinChose";
            this.tabParameter_BasinChose.SelectedIndex = 0;
            this.tabParameter_BasinChose.Size = new System.Drawing.Size(288, 192);
            this.tabParameter_BasinChose.TabIndex = 44;
            this.tabParameter_BasinChose.SelectedIndexChanged += new System.EventHandler(this.tabParameter_BasinChose_SelectedIndexChanged);
            // 
            // TabPage1
            // 
            this.TabPage1.Controls.Add(this.parameterStrip);
            this.TabPage1.Location = new System.Drawing.Point(4, 21);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Size = new System.Drawing.Size(240, 191);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "선택";
            // 
            // button_Undo
            // 
            this.button_Undo.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Undo.FocusRectangleEnabled = true;
            this.button_Undo.Image = null;
            this.button_Undo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Undo.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Undo.ImageBorderEnabled = false;
            this.button_Undo.ImageDropShadow = false;
            this.button_Undo.ImageFocused = null;
            this.button_Undo.ImageInactive = null;
            this.button_Undo.ImageMouseOver = null;
            this.button_Undo.ImageNormal = COSFIM.Forms.Properties.Resources.undo;
            this.button_Undo.ImagePressed = null;
            this.button_Undo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Undo.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Undo.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Undo.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Undo.Location = new System.Drawing.Point(61, 206);
            this.button_Undo.Name = "button_Undo";
            this.button_Undo.OffsetPressedContent = true;
            this.button_Undo.Size = new System.Drawing.Size(24, 23);
            this.button_Undo.StretchImage = false;
            this.button_Undo.TabIndex = 37;
            this.button_Undo.TextDropShadow = true;
            this.toolTip.SetToolTip(this.button_Undo, "이전으로 되돌립니다");
            this.button_Undo.Click += new System.EventHandler(this.button_Undo_Click);
            // 
            // TabPage2
            // 
            this.TabPage2.Controls.Add(this.sprRateParameter);
            this.TabPage2.Location = new System.Drawing.Point(4, 21);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Size = new System.Drawing.Size(240, 191);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "전체";
            // 
            // sprRateParameter
            // 
            this.sprRateParameter.About = "2.5.2007.2005";
            this.sprRateParameter.AccessibleDescription = "sprRateParameter, Sheet1, Row 0, Column 0, K";
            this.sprRateParameter.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.sprRateParameter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sprRateParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sprRateParameter.Location = new System.Drawing.Point(0, 0);
            this.sprRateParameter.Name = "sprRateParameter";
            this.sprRateParameter.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.sprRateParameter_Sheet1 });
            this.sprRateParameter.Size = new System.Drawing.Size(240, 191);
            this.sprRateParameter.TabIndex = 25;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sprRateParameter.TextTipAppearance = tipAppearance1;
            this.sprRateParameter.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // sprRateParameter_Sheet1
            // 
            this.sprRateParameter_Sheet1.Reset();
            this.sprRateParameter_Sheet1.SheetName = "Sheet1";
            this.sprRateParameter_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sprRateParameter_Sheet1.ColumnCount = 32;
            this.sprRateParameter_Sheet1.RowCount = 8;
            this.sprRateParameter_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sprRateParameter_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.DimGray;
            textCellType1.Multiline = true;
            this.sprRateParameter_Sheet1.Cells.Get(0, 0).CellType = textCellType1;
            this.sprRateParameter_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.White;
            this.sprRateParameter_Sheet1.Cells.Get(0, 0).Locked = false;
            this.sprRateParameter_Sheet1.Cells.Get(0, 0).Value = "K";
            this.sprRateParameter_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.DimGray;
            textCellType2.Multiline = true;
            this.sprRateParameter_Sheet1.Cells.Get(1, 0).CellType = textCellType2;
            this.sprRateParameter_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.White;
            this.sprRateParameter_Sheet1.Cells.Get(1, 0).Locked = false;
            this.sprRateParameter_Sheet1.Cells.Get(1, 0).Value = "P";
            this.sprRateParameter_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.DimGray;
            textCellType3.Multiline = true;
            this.sprRateParameter_Sheet1.Cells.Get(2, 0).CellType = textCellType3;
            this.sprRateParameter_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.White;
            this.sprRateParameter_Sheet1.Cells.Get(2, 0).Locked = false;
            this.sprRateParameter_Sheet1.Cells.Get(2, 0).Value = "Tl";
            this.sprRateParameter_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.DimGray;
            textCellType4.Multiline = true;
            this.sprRateParameter_Sheet1.Cells.Get(3, 0).CellType = textCellType4;
            this.sprRateParameter_Sheet1.Cells.Get(3, 0).ForeColor = System.Drawing.Color.White;
            this.sprRateParameter_Sheet1.Cells.Get(3, 0).Locked = false;
            this.sprRateParameter_Sheet1.Cells.Get(3, 0).Value = "F1";
            this.sprRateParameter_Sheet1.Cells.Get(4, 0).BackColor = System.Drawing.Color.DimGray;
            textCellType5.Multiline = true;
            this.sprRateParameter_Sheet1.Cells.Get(4, 0).CellType = textCellType5;
            this.sprRateParameter_Sheet1.Cells.Get(4, 0).ForeColor = System.Drawing.Color.White;
            this.sprRateParameter_Sheet1.Cells.Get(4, 0).Locked = false;
            this.sprRateParameter_Sheet1.Cells.Get(4, 0).Value = "Rsa";
            this.sprRateParameter_Sheet1.Cells.Get(5, 0).BackColor = System.Drawing.Color.DimGray;
            textCellType6.Multiline = true;
            this.sprRateParameter_Sheet1.Cells.Get(5, 0).CellType = textCellType6;
            this.sprRateParameter_Sheet1.Cells.Get(5, 0).ForeColor = System.Drawing.Color.White;
            this.sprRateParameter_Sheet1.Cells.Get(5, 0).Locked = false;
            this.sprRateParameter_Sheet1.Cells.Get(5, 0).Value = "K'";
            this.sprRateParameter_Sheet1.Cells.Get(6, 0).BackColor = System.Drawing.Color.DimGray;
            textCellType7.Multiline = true;
            this.sprRateParameter_Sheet1.Cells.Get(6, 0).CellType = textCellType7;
            this.sprRateParameter_Sheet1.Cells.Get(6, 0).ForeColor = System.Drawing.Color.White;
            this.sprRateParameter_Sheet1.Cells.Get(6, 0).Locked = false;
            this.sprRateParameter_Sheet1.Cells.Get(6, 0).Value = "P'";
            this.sprRateParameter_Sheet1.Cells.Get(7, 0).BackColor = System.Drawing.Color.DimGray;
            textCellType8.Multiline = true;
            this.sprRateParameter_Sheet1.Cells.Get(7, 0).CellType = textCellType8;
            this.sprRateParameter_Sheet1.Cells.Get(7, 0).ForeColor = System.Drawing.Color.White;
            this.sprRateParameter_Sheet1.Cells.Get(7, 0).Locked = false;
            this.sprRateParameter_Sheet1.Cells.Get(7, 0).Value = "Tl'";
            this.sprRateParameter_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "변수";
            this.sprRateParameter_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "전체";
            this.sprRateParameter_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
            this.sprRateParameter_Sheet1.ColumnHeader.Columns.Default.Visible = true;
            this.sprRateParameter_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(107, 105, 107);
            this.sprRateParameter_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sprRateParameter_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sprRateParameter_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sprRateParameter_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sprRateParameter_Sheet1.Columns.Default.Resizable = false;
            this.sprRateParameter_Sheet1.Columns.Default.Visible = true;
            this.sprRateParameter_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sprRateParameter_Sheet1.Columns.Get(0).Label = "변수";
            this.sprRateParameter_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sprRateParameter_Sheet1.Columns.Get(0).Width = 40F;
            this.sprRateParameter_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sprRateParameter_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sprRateParameter_Sheet1.DefaultStyle.Locked = false;
            this.sprRateParameter_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sprRateParameter_Sheet1.FrozenColumnCount = 1;
            this.sprRateParameter_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sprRateParameter_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(107, 105, 107);
            this.sprRateParameter_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sprRateParameter_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sprRateParameter_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sprRateParameter_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sprRateParameter_Sheet1.RowHeader.Rows.Default.Resizable = false;
            this.sprRateParameter_Sheet1.Rows.Default.Resizable = false;
            this.sprRateParameter_Sheet1.Rows.Get(0).ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.sprRateParameter_Sheet1.Rows.Get(0).Height = 19F;
            this.sprRateParameter_Sheet1.Rows.Get(1).ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.sprRateParameter_Sheet1.Rows.Get(1).Height = 19F;
            this.sprRateParameter_Sheet1.Rows.Get(2).ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.sprRateParameter_Sheet1.Rows.Get(2).Height = 19F;
            this.sprRateParameter_Sheet1.Rows.Get(2).Locked = false;
            this.sprRateParameter_Sheet1.Rows.Get(3).ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.sprRateParameter_Sheet1.Rows.Get(3).Height = 19F;
            this.sprRateParameter_Sheet1.Rows.Get(4).ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.sprRateParameter_Sheet1.Rows.Get(4).Height = 19F;
            this.sprRateParameter_Sheet1.Rows.Get(5).ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.sprRateParameter_Sheet1.Rows.Get(5).Height = 19F;
            this.sprRateParameter_Sheet1.Rows.Get(6).ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.sprRateParameter_Sheet1.Rows.Get(6).Height = 19F;
            this.sprRateParameter_Sheet1.Rows.Get(7).ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.sprRateParameter_Sheet1.Rows.Get(7).Height = 19F;
            this.sprRateParameter_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(107, 105, 107);
            this.sprRateParameter_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sprRateParameter_Sheet1.SheetCornerStyle.Locked = false;
            this.sprRateParameter_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sprRateParameter_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.sprRateParameter.SetViewportLeftColumn(0, 1);
            this.sprRateParameter.SetActiveViewport(0, -1);
            // 
            // button_Init
            // 
            this.button_Init.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Init.FocusRectangleEnabled = true;
            this.button_Init.Image = null;
            this.button_Init.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Init.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Init.ImageBorderEnabled = false;
            this.button_Init.ImageDropShadow = false;
            this.button_Init.ImageFocused = null;
            this.button_Init.ImageInactive = null;
            this.button_Init.ImageMouseOver = null;
            this.button_Init.ImageNormal = COSFIM.Forms.Properties.Resources.new1;
            this.button_Init.ImagePressed = null;
            this.button_Init.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Init.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Init.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Init.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Init.Location = new System.Drawing.Point(21, 206);
            this.button_Init.Name = "button_Init";
            this.button_Init.OffsetPressedContent = true;
            this.button_Init.Size = new System.Drawing.Size(24, 23);
            this.button_Init.StretchImage = false;
            this.button_Init.TabIndex = 41;
            this.button_Init.TextDropShadow = true;
            this.toolTip.SetToolTip(this.button_Init, "값을 초기화 합니다");
            this.button_Init.Click += new System.EventHandler(this.button_Init_Click);
            // 
            // button_Save
            // 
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
            this.button_Save.ImageNormal = COSFIM.Forms.Properties.Resources.save;
            this.button_Save.ImagePressed = null;
            this.button_Save.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Save.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Save.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Save.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Save.Location = new System.Drawing.Point(141, 206);
            this.button_Save.Name = "button_Save";
            this.button_Save.OffsetPressedContent = true;
            this.button_Save.Size = new System.Drawing.Size(24, 23);
            this.button_Save.StretchImage = false;
            this.button_Save.TabIndex = 42;
            this.button_Save.TextDropShadow = true;
            this.toolTip.SetToolTip(this.button_Save, "매개변수 사상을 저장 합니다.");
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // tabControl_ParameterSelect
            // 
            this.tabControl_ParameterSelect.Controls.Add(this.TabPage1);
            this.tabControl_ParameterSelect.Controls.Add(this.TabPage2);
            this.tabControl_ParameterSelect.HotTrack = true;
            this.tabControl_ParameterSelect.Location = new System.Drawing.Point(307, 9);
            this.tabControl_ParameterSelect.Name = "tabControl_ParameterSelect";
            this.tabControl_ParameterSelect.SelectedIndex = 0;
            this.tabControl_ParameterSelect.Size = new System.Drawing.Size(248, 216);
            this.tabControl_ParameterSelect.TabIndex = 43;
            this.tabControl_ParameterSelect.SelectedIndexChanged += new System.EventHandler(this.tabControl_ParameterSelect_SelectedIndexChanged);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 10;
            this.toolTip.ReshowDelay = 100;
            // 
            // button_Fsa
            // 
            this.button_Fsa.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Fsa.FocusRectangleEnabled = true;
            this.button_Fsa.Image = null;
            this.button_Fsa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Fsa.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Fsa.ImageBorderEnabled = false;
            this.button_Fsa.ImageDropShadow = false;
            this.button_Fsa.ImageFocused = null;
            this.button_Fsa.ImageInactive = null;
            this.button_Fsa.ImageMouseOver = null;
            this.button_Fsa.ImageNormal = COSFIM.Forms.Properties.Resources.zoom;
            this.button_Fsa.ImagePressed = null;
            this.button_Fsa.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Fsa.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Fsa.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Fsa.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Fsa.Location = new System.Drawing.Point(245, 206);
            this.button_Fsa.Name = "button_Fsa";
            this.button_Fsa.OffsetPressedContent = true;
            this.button_Fsa.Size = new System.Drawing.Size(24, 23);
            this.button_Fsa.StretchImage = false;
            this.button_Fsa.TabIndex = 39;
            this.button_Fsa.TextDropShadow = true;
            this.toolTip.SetToolTip(this.button_Fsa, "포화유출률(Fsa)을 설정 합니다.");
            this.button_Fsa.Click += new System.EventHandler(this.button_Fsa_Click);
            // 
            // button_Manual
            // 
            this.button_Manual.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Manual.FocusRectangleEnabled = true;
            this.button_Manual.Image = null;
            this.button_Manual.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Manual.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Manual.ImageBorderEnabled = false;
            this.button_Manual.ImageDropShadow = false;
            this.button_Manual.ImageFocused = null;
            this.button_Manual.ImageInactive = null;
            this.button_Manual.ImageMouseOver = null;
            this.button_Manual.ImageNormal = null;
            this.button_Manual.ImagePressed = null;
            this.button_Manual.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Manual.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Manual.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Manual.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Manual.Location = new System.Drawing.Point(101, 206);
            this.button_Manual.Name = "button_Manual";
            this.button_Manual.OffsetPressedContent = true;
            this.button_Manual.Size = new System.Drawing.Size(24, 23);
            this.button_Manual.StretchImage = false;
            this.button_Manual.TabIndex = 38;
            this.button_Manual.TextDropShadow = true;
            this.toolTip.SetToolTip(this.button_Manual, "값 변경 후 모의를 수행할지 정합니다.");
            this.button_Manual.Click += new System.EventHandler(this.button_Manual_Click);
            // 
            // label_IsFsa
            // 
            this.label_IsFsa.AutoSize = true;
            this.label_IsFsa.ForeColor = System.Drawing.Color.Sienna;
            this.label_IsFsa.Location = new System.Drawing.Point(198, 211);
            this.label_IsFsa.Name = "label_IsFsa";
            this.label_IsFsa.Size = new System.Drawing.Size(41, 12);
            this.label_IsFsa.TabIndex = 45;
            this.label_IsFsa.Text = "미설정";
            // 
            // parameterStrip
            // 
            this.parameterStrip.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.parameterStrip.Controls.Add(this.parameterControl8);
            this.parameterStrip.Controls.Add(this.parameterControl9);
            this.parameterStrip.Controls.Add(this.parameterControl10);
            this.parameterStrip.Controls.Add(this.parameterControl11);
            this.parameterStrip.Controls.Add(this.parameterControl12);
            this.parameterStrip.Controls.Add(this.parameterControl13);
            this.parameterStrip.Controls.Add(this.parameterControl14);
            this.parameterStrip.Controls.Add(this.parameterControl15);
            this.parameterStrip.Items.AddRange(new DRARODOR.Controls.ParameterControl[] {
                this.parameterControl8,
                this.parameterControl9,
                this.parameterControl10,
                this.parameterControl11,
                this.parameterControl12,
                this.parameterControl13,
                this.parameterControl14,
                this.parameterControl15});
            this.parameterStrip.Location = new System.Drawing.Point(4, 7);
            this.parameterStrip.Name = "parameterStrip";
            this.parameterStrip.Size = new System.Drawing.Size(232, 176);
            this.parameterStrip.TabIndex = 18;
            this.parameterStrip.Value = new DRARODOR.Data.IDataObject[1];
            this.parameterStrip.ValueChanged += new DRARODOR.Controls.ParameterStripEventHandler(this.ParameterControl_ValueChanged);
            // 
            // parameterControl8
            // 
            this.parameterControl8.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.parameterControl8.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.parameterControl8.ForeColor = System.Drawing.Color.Sienna;
            this.parameterControl8.Location = new System.Drawing.Point(0, 0);
            this.parameterControl8.MaxValue = 5D;
            this.parameterControl8.MinValue = 0D;
            this.parameterControl8.Name = "parameterControl8";
            this.parameterControl8.Size = new System.Drawing.Size(230, 22);
            this.parameterControl8.TabIndex = 0;
            this.parameterControl8.Tag = "0";
            this.parameterControl8.Title = "K";
            this.parameterControl8.Value = 2.555556D;
            // 
            // parameterControl9
            // 
            this.parameterControl9.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.parameterControl9.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.parameterControl9.ForeColor = System.Drawing.Color.Sienna;
            this.parameterControl9.Location = new System.Drawing.Point(0, 22);
            this.parameterControl9.MaxValue = 5D;
            this.parameterControl9.MinValue = 0D;
            this.parameterControl9.Name = "parameterControl9";
            this.parameterControl9.Size = new System.Drawing.Size(230, 22);
            this.parameterControl9.TabIndex = 0;
            this.parameterControl9.Tag = "1";
            this.parameterControl9.Title = "P";
            this.parameterControl9.Value = 0D;
            // 
            // parameterControl10
            // 
            this.parameterControl10.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.parameterControl10.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.parameterControl10.ForeColor = System.Drawing.Color.Sienna;
            this.parameterControl10.Location = new System.Drawing.Point(0, 44);
            this.parameterControl10.MaxValue = 10D;
            this.parameterControl10.MinValue = 0D;
            this.parameterControl10.Name = "parameterControl10";
            this.parameterControl10.Size = new System.Drawing.Size(230, 22);
            this.parameterControl10.TabIndex = 0;
            this.parameterControl10.Tag = "2";
            this.parameterControl10.Title = "Tl";
            this.parameterControl10.Value = 6.111111D;
            // 
            // parameterControl11
            // 
            this.parameterControl11.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.parameterControl11.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.parameterControl11.ForeColor = System.Drawing.Color.Sienna;
            this.parameterControl11.Location = new System.Drawing.Point(0, 66);
            this.parameterControl11.MaxValue = 5D;
            this.parameterControl11.MinValue = 0D;
            this.parameterControl11.Name = "parameterControl11";
            this.parameterControl11.Size = new System.Drawing.Size(230, 22);
            this.parameterControl11.TabIndex = 0;
            this.parameterControl11.Tag = "3";
            this.parameterControl11.Title = "f1";
            this.parameterControl11.Value = 0D;
            // 
            // parameterControl12
            // 
            this.parameterControl12.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.parameterControl12.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.parameterControl12.ForeColor = System.Drawing.Color.Sienna;
            this.parameterControl12.Location = new System.Drawing.Point(0, 88);
            this.parameterControl12.MaxValue = 100D;
            this.parameterControl12.MinValue = 0D;
            this.parameterControl12.Name = "parameterControl12";
            this.parameterControl12.Size = new System.Drawing.Size(230, 22);
            this.parameterControl12.TabIndex = 0;
            this.parameterControl12.Tag = "4";
            this.parameterControl12.Title = "Rsa";
            this.parameterControl12.Value = 0D;
            // 
            // parameterControl13
            // 
            this.parameterControl13.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.parameterControl13.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.parameterControl13.ForeColor = System.Drawing.Color.Sienna;
            this.parameterControl13.Location = new System.Drawing.Point(0, 110);
            this.parameterControl13.MaxValue = 5D;
            this.parameterControl13.MinValue = 0D;
            this.parameterControl13.Name = "parameterControl13";
            this.parameterControl13.Size = new System.Drawing.Size(230, 22);
            this.parameterControl13.TabIndex = 0;
            this.parameterControl13.Tag = "5";
            this.parameterControl13.Title = "K'";
            this.parameterControl13.Value = 0D;
            // 
            // parameterControl14
            // 
            this.parameterControl14.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.parameterControl14.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.parameterControl14.ForeColor = System.Drawing.Color.Sienna;
            this.parameterControl14.Location = new System.Drawing.Point(0, 132);
            this.parameterControl14.MaxValue = 5D;
            this.parameterControl14.MinValue = 0D;
            this.parameterControl14.Name = "parameterControl14";
            this.parameterControl14.Size = new System.Drawing.Size(230, 22);
            this.parameterControl14.TabIndex = 0;
            this.parameterControl14.Tag = "6";
            this.parameterControl14.Title = "P'";
            this.parameterControl14.Value = 0D;
            // 
            // parameterControl15
            // 
            this.parameterControl15.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.parameterControl15.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.parameterControl15.ForeColor = System.Drawing.Color.Sienna;
            this.parameterControl15.Location = new System.Drawing.Point(0, 154);
            this.parameterControl15.MaxValue = 10D;
            this.parameterControl15.MinValue = 0D;
            this.parameterControl15.Name = "parameterControl15";
            this.parameterControl15.Size = new System.Drawing.Size(230, 22);
            this.parameterControl15.TabIndex = 0;
            this.parameterControl15.Tag = "7";
            this.parameterControl15.Title = "Tl'";
            this.parameterControl15.Value = 0D;
            // 
            // ParameterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 230);
            this.Controls.Add(this.DefaultLabel1);
            this.Controls.Add(this.tabParameter_BasinChose);
            this.Controls.Add(this.button_Undo);
            this.Controls.Add(this.button_Init);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.tabControl_ParameterSelect);
            this.Controls.Add(this.button_Fsa);
            this.Controls.Add(this.button_Manual);
            this.Controls.Add(this.label_IsFsa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "ParameterForm";
            this.Text = "매개변수 조정";
            this.TabPage1.ResumeLayout(false);
            this.TabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sprRateParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sprRateParameter_Sheet1)).EndInit();
            this.tabControl_ParameterSelect.ResumeLayout(false);
            this.parameterStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Copies one station's values from the data into the slider strip. The station is the
        /// SelectIndex of the MiddleStation on the current tab. The data is CurrentData in single
        /// mode, HData on tab 0 and Data[tab - 1] on any other tab. It also sizes the grid columns
        /// and sets the slide form's combo indices, but it leaves the grid cells as they are.
        /// </summary>
        private void DataBinding()
        {
            // sender로 적용해줘야 해서 여기서 삭제
            this.parameterStrip.ValueChanged -= new DRARODOR.Controls.ParameterStripEventHandler(ParameterControl_ValueChanged);
            // The grid handler is detached as well, so nothing done to the grid here can re-enter
            // sprRateParameter_Change, which itself calls DataBinding.
            this.sprRateParameter.ActiveSheet.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(this.sprRateParameter_Change);
            try
            {
                #region 바인딩
                // Single mode has one tab and one MiddleStation, so index 0 of middleStationList
                // is always the one used.
                if (this.river.IsSingleMode())
                {
                    // Column 0 holds the parameter labels, so the grid needs one column per
                    // station plus one. For example, 3 stations give 4 columns.
                    this.sprRateParameter.ActiveSheet.ColumnCount = this.river.CurrentData.Parameter.Length + 1; // 헤더틀 포함해야 하므로 + 1
                    // Only HOptionData updates the slide form here; for other single-mode data the
                    // combo indices keep their previous values.
                    if (this.river.CurrentData is HOptionData)
                    {
                        // The combo index is the enum value minus one. For example, an enum value
                        // of 1 selects combo index 0.
                        this.parameterSlidForm.RFIndex = (int)this.river.HData.ValidityRainfall - 1;
                        this.parameterSlidForm.ChannelIndex = (int)this.river.HData.ChannelTraceMethod - 1;
                    }

                    // i picks the station row and j the slider. If Parameter[i] has fewer entries
                    // than the strip has sliders, the exception is traced and the remaining
                    // sliders keep their old values.
                    int i = this.middleStationList[0].SelectIndex;
                    for (int j = 0; j < this.parameterStrip.Items.Count; j++)
                    {
                        this.parameterStrip[j].Value = this.river.CurrentData.Parameter[i][j];
                    }
                }
                else
                {
                    // While the tabs are being rebuilt, no tab may be selected. In that case
                    // nothing is bound.
                    if( this.tabParameter_BasinChose.SelectedTab == null)
                        return;
                    // Outside single mode the rainfall and routing methods always come from HData,
                    // whichever tab is selected.
                    this.parameterSlidForm.RFIndex = (int)this.river.HData.ValidityRainfall - 1;
                    this.parameterSlidForm.ChannelIndex = (int)this.river.HData.ChannelTraceMethod - 1;
                    // Tab 0 is HData. Tab k is Data[k - 1], and its station list entry is
                    // middleStationList[k]. The tab order and the list order must stay parallel.
                    if (this.tabParameter_BasinChose.SelectedIndex == 0)
                    {
                        this.sprRateParameter.ActiveSheet.ColumnCount = this.river.HData.Parameter.Length + 1; // 헤더틀 포함해야 하므로 + 1
                        // The downstream tab uses the first MiddleStation, which the indexer built
                        // for HData.
                        int i = this.middleStationList[0].SelectIndex;
                        for (int j = 0; j < this.parameterStrip.Items.Count; j++)
                        {
                            this.parameterStrip[j].Value = this.river.HData.Parameter[i][j];
                        }
                    }
                    else
                    {
                        // Data is indexed one below the tab index because tab 0 is taken by HData.
                        this.sprRateParameter.ActiveSheet.ColumnCount = this.river.Data[this.tabParameter_BasinChose.SelectedIndex - 1].Parameter.Length + 1; // 헤더틀 포함해야 하므로 + 1
                        // For example, with tab 2 selected, middleStationList[2] gives the station
                        // and Data[1] gives the values.
                        int i = this.middleStationList[this.tabParameter_BasinChose.SelectedIndex].SelectIndex;
                        for (int j = 0; j < this.parameterStrip.Items.Count; j++)
                        {
                            this.parameterStrip[j].Value = this.river.Data[this.tabParameter_BasinChose.SelectedIndex - 1].Parameter[i][j];
                        }
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                // An early return inside the try still runs the finally block, so the handlers are
                // attached again on every path.
                this.TraceWriter(e);
            }
            finally
            {
                // Removing with a new delegate for the same method and target removes the earlier
                // subscription, so each -=/+= pair leaves exactly one handler attached.
                this.parameterStrip.ValueChanged += new DRARODOR.Controls.ParameterStripEventHandler(ParameterControl_ValueChanged);
                this.sprRateParameter.ActiveSheet.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sprRateParameter_Change);
            }
        }

        /// <summary>
        /// 매개변수표의 값을 최대/최소값으로 보정한 후 데이터에 적용한다.
        /// </summary>
        /// <param name="data"></param>
        private void GetAt(BaseOptionData data)
        {
            // Works in two passes. The first pass clamps every visible cell to the matching
            // slider's range and writes the clamped value back into the grid. The second pass
            // copies each station column into that station's Parameter row. For example, an Rsa
            // cell of 120 becomes 100 under SCS before it is copied.
            try
            {
                this.parameterStrip.ValueChanged -= new DRARODOR.Controls.ParameterStripEventHandler(ParameterControl_ValueChanged);
                for (int i = 0; i < data.Parameter.Length; i++)
                {
                    // Only the visible rows are clamped. With 6 rows, values 6 and 7 keep whatever
                    // is already in the data.
                    for (int j = 0; j < this.sprRateParameter.ActiveSheet.Rows.Count; j++)
                    {
                        // Row j is checked against slider j, so the grid rows and the strip must
                        // keep the same order. A null cell converts to 0 and is then raised to
                        // MinValue if needed.
                        if (Convert.ToDouble(this.sprRateParameter.ActiveSheet.Cells[j, i + 1].Value) > this.parameterStrip[j].MaxValue)
                            this.sprRateParameter.ActiveSheet.Cells[j, i + 1].Value = this.parameterStrip[j].MaxValue;
                        if (Convert.ToDouble(this.sprRateParameter.ActiveSheet.Cells[j, i + 1].Value) < this.parameterStrip[j].MinValue)
                            this.sprRateParameter.ActiveSheet.Cells[j, i + 1].Value = this.parameterStrip[j].MinValue;
                    }
                }

                // Column i + 1 maps to Parameter[i], and the column count was set from
                // data.Parameter.Length, so every station column has a matching row.
                for (int i = 0; i < data.Parameter.Length; i++)
                {
                    data.Parameter[i][0] = Convert.ToDouble(this.sprRateParameter.ActiveSheet.Cells[0, i + 1].Value);
                    data.Parameter[i][1] = Convert.ToDouble(this.sprRateParameter.ActiveSheet.Cells[1, i + 1].Value);
                    data.Parameter[i][2] = Convert.ToDouble(this.sprRateParameter.ActiveSheet.Cells[2, i + 1].Value);
                    data.Parameter[i][3] = Convert.ToDouble(this.sprRateParameter.ActiveSheet.Cells[3, i + 1].Value);
                    data.Parameter[i][4] = Convert.ToDouble(this.sprRateParameter.ActiveSheet.Cells[4, i + 1].Value);
                    data.Parameter[i][5] = Convert.ToDouble(this.sprRateParameter.ActiveSheet.Cells[5, i + 1].Value);
                    // 행이 6개뿐인 경우 6, 7은 적용하지 않는다.
                    if (this.sprRateParameter.ActiveSheet.Rows.Count > 6)
                    {
                        data.Parameter[i][6] = Convert.ToDouble(this.sprRateParameter.ActiveSheet.Cells[6, i + 1].Value);
                        data.Parameter[i][7] = Convert.ToDouble(this.sprRateParameter.ActiveSheet.Cells[7, i + 1].Value);
                    }
                }
            }
            catch (Exception e)
            {
                // A cell that is not numeric makes Convert throw. Stations copied before it keep
                // their new values, and later stations keep their old ones.
                this.TraceWriter(e);
            }
            finally
            {
                this.parameterStrip.ValueChanged += new DRARODOR.Controls.ParameterStripEventHandler(ParameterControl_ValueChanged);
            }
        }

        /// <summary>
        /// 데이터의 매개변수를 매개변수표에 표시한다.
        /// </summary>
        /// <param name="data"></param>
        private void SetAt(BaseOptionData data)
        {
            // The grid handler is detached so that filling the cells here cannot feed back into
            // the data through sprRateParameter_Change.
            this.sprRateParameter.ActiveSheet.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(this.sprRateParameter_Change);
            this.sprRateParameter.ActiveSheet.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(this.sprRateParameter_Change);
            this.parameterStrip.ValueChanged -= new DRARODOR.Controls.ParameterStripEventHandler(ParameterControl_ValueChanged);
            try
            {
                // Changing ColumnCount drops or adds station columns to match the data, so this
                // must run before the value loop.
                this.sprRateParameter.ActiveSheet.ColumnCount = data.Parameter.Length + 1; // 헤더틀 포함해야 하므로 + 1
                // Column 1 keeps the header it already has. Later columns are labelled 1, 2, and
                // so on. For example, three stations give columns 1 to 3, and columns 2 and 3 are
                // labelled "1" and "2".
                for (int i = 1; i < this.sprRateParameter.ActiveSheet.ColumnCount; i++)
                {
                    if (i > 1)
                        this.sprRateParameter.ActiveSheet.SetColumnLabel(0, i, (i - 1).ToString());
                    // Each station column gets a numeric cell type and the same width of 40 as the
                    // label column.
                    this.sprRateParameter.ActiveSheet.Columns[i].CellType = Sheet.NumberCellType(2);
                    this.sprRateParameter.ActiveSheet.Columns[i].Width = 40F;
                }

                // Rows 0 to 5 are always written, so each station row needs at least six values,
                // and eight when the grid shows eight rows.
                for (int i = 0; i < data.Parameter.Length; i++)
                {
                    this.sprRateParameter.ActiveSheet.Cells[0, i + 1].Value =
                        data.Parameter[i][0];
                    this.sprRateParameter.ActiveSheet.Cells[1, i + 1].Value =
                        data.Parameter[i][1];
                    this.sprRateParameter.ActiveSheet.Cells[2, i + 1].Value =
                        data.Parameter[i][2];
                    this.sprRateParameter.ActiveSheet.Cells[3, i + 1].Value =
                        data.Parameter[i][3];
                    this.sprRateParameter.ActiveSheet.Cells[4, i + 1].Value =
                        data.Parameter[i][4];
                    this.sprRateParameter.ActiveSheet.Cells[5, i + 1].Value =
                        data.Parameter[i][5];

                    // 만약 6, 7이 배열 길이를 넘어설려고 할 때.
                    if (this.sprRateParameter.ActiveSheet.Rows.Count > 6)
                    {
                        this.sprRateParameter.ActiveSheet.Cells[6, i + 1].Value =
                            data.Parameter[i][6];
                        this.sprRateParameter.ActiveSheet.Cells[7, i + 1].Value =
                            data.Parameter[i][7];
                    }
                }
            }
            catch (Exception e)
            {
                // A short station row throws here. The grid then shows the stations filled so far,
                // and the finally block still reattaches both handlers.
                this.TraceWriter(e);
            }
            finally
            {
                this.sprRateParameter.ActiveSheet.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sprRateParameter_Change);
                this.parameterStrip.ValueChanged += new DRARODOR.Controls.ParameterStripEventHandler(ParameterControl_ValueChanged);
            }
        }

        #region #. 이벤트 핸들러 - void button_Init_Click(object sender, EventArgs e)
        /// <summary>
        /// Sets the selected station's parameters to 1 in the data, then refreshes the sliders and
        /// the grid and raises ParameterInit.
        /// </summary>
        private void button_Init_Click(object sender, EventArgs e)
        {
            try
            {
                #region 바인딩 모듈
                /// 싱글 모드 체크
                if (this.river.IsSingleMode())
                {
                    // Every parameter of the selected station is reset to 1, together with its Fsa
                    // entry. The undo stack is kept as it is.
                    for (int i = 0; i < this.river.CurrentData.Parameter[this.middleStationList[0].SelectIndex].Length; i++)
                    {
                        this.river.CurrentData.Parameter[this.middleStationList[0].SelectIndex][i] = 1;
                    }
                    this.river.CurrentData.Fsa[this.middleStationList[0].SelectIndex] = 1;
                }
                /// 위는 단위유출 모드
                else
                {
                    // The downstream tab resets HData through the first MiddleStation's selection.
                    if (this.tabParameter_BasinChose.SelectedIndex == 0)
                    {
                        for (int i = 0; i < this.river.HData.Parameter[this.middleStationList[0].SelectIndex].Length; i++)
                        {
                            this.river.HData.Parameter[this.middleStationList[0].SelectIndex][i] = 1;
                        }
                        // On the downstream tab, every Fsa entry of HData is reset to 1, not only
                        // the one for the selected station.
                        for (int i = 0; i < this.river.HData.Fsa.Length; i++)
                        {
                            this.river.HData.Fsa[i] = 1;
                        }
                    }
                    /// 그외의 모든 하도추적을 포함한 단위유출 처리.
                    else
                    {
                        // Data[index] is paired with middleStationList[index + 1]; for example,
                        // tab 3 resets Data[2] at middleStationList[3].SelectIndex.
                        int index = this.tabParameter_BasinChose.SelectedIndex - 1;
                        for (int i = 0; i < this.river.Data[index].Parameter[this.middleStationList[index + 1].SelectIndex].Length; i++)
                        {
                            this.river.Data[index].Parameter[this.middleStationList[index + 1].SelectIndex][i] = 1;
                            // Only the selected station's Fsa entry is changed on this tab.
                            this.river.Data[index].Fsa[this.middleStationList[index + 1].SelectIndex]= 1;
                        }
                    }
                }
                #endregion

                // The sliders are rebound first and the grid afterwards, because DataBinding does
                // not refill the grid cells.
                DataBinding();

                #region 현재 매개변수 표를 바인딩해준다.
                /// 현재 매개변수표 처리
                tabControl_ParameterSelect_SelectedIndexChanged(null, null);
                #endregion

                // Reached only when the reset and both refreshes did not throw; otherwise control
                // jumps to the catch and no event is raised.
                OnParameterInit(EventArgs.Empty);
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }
        #endregion

        #region 각종 이벤트 처리 - void OnParameterInit(EventArgs e)
        /// <summary>
        /// 매개변수의 값이 초기화 될때 초기화를 한다.
        /// </summary>
        /// <param name="e">이벤트 데이터가 들어있습니다.</param>
        protected virtual void OnParameterInit(EventArgs e)
        {
            // The null check skips the call when nothing has subscribed; subclasses can override
            // this to act on the reset.
            if (ParameterInit != null)
            {
                ParameterInit(this, e);
            }
        }
        #endregion

        #region 이벤트 핸들러 - void button_Undo_Click(object sender, EventArgs e)
        /// <summary>
        /// Restores one station's parameter row from the undo stack, then rebinds the sliders and
        /// refills the grid. An empty stack means no edit has been recorded since the last tab
        /// change or river change.
        /// </summary>
        private void button_Undo_Click(object sender, EventArgs e)
        {
            try
            {
                /// 수행할 것이 아무것도 없다.
                if (this.stack.Count == 0)
                    return;

                #region 바인딩 모듈
                /// 싱글 모드 체크
                if (this.river.IsSingleMode())
                {
                    // After every edit the top of the stack equals the current values. Discard it
                    // first, or the first undo would restore what is already shown and seem to do
                    // nothing. For example, with K at 2.0 edited to 3.0, the stack holds [2.0,
                    // 3.0]. Popping 3.0 here makes the next pop restore 2.0.
                    if (this.isFirstPop)
                    {
                        this.stack.Pop(); // 중복 값 Pop;
                        this.isFirstPop = false;
                    }
                    // The entry under the top is the state before the most recent edit, so
                    // restoring it is one step back. The restore swaps the whole row array at the
                    // snapshot's Index for the snapshot array.
                    UnDoData unDoData = this.stack.Pop();
                    this.river.CurrentData.Parameter[unDoData.Index] = unDoData.Value;

                }
                /// 위는 단위유출 모드
                else
                {
                    // This branch follows the same rule as the single-mode branch: drop the
                    // snapshot that matches the current values before restoring. Entries always
                    // belong to the current tab, because a tab change clears the stack.
                    if (this.isFirstPop)
                    {
                        this.stack.Pop(); // 중복 값 Pop;
                        this.isFirstPop = false;
                    }
                    if (this.tabParameter_BasinChose.SelectedIndex == 0)
                    {
                        // On the downstream tab the snapshot row is put back into HData.
                        UnDoData unDoData = this.stack.Pop();
                        this.river.HData.Parameter[unDoData.Index] = unDoData.Value;
                    }
                    else
                    {
                        UnDoData unDoData = this.stack.Pop();
                        // On any other tab the snapshot row is put back into Data[tab - 1],
                        // matching the tab the edits were made on.
                        this.river.Data[this.tabParameter_BasinChose.SelectedIndex - 1].Parameter[unDoData.Index] = unDoData.Value;
                    }
                }
                #endregion

                // DataBinding detaches the strip handler, so showing the restored values does not
                // push new undo entries.
                DataBinding();

                #region 현재 매개변수 표를 바인딩해준다.
                /// 현재 매개변수표 처리
                tabControl_ParameterSelect_SelectedIndexChanged(null, null);
                #endregion
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }
        #endregion

        #region 이벤트 핸들러 - void button_Manual_Click(object sender, EventArgs e)
        /// <summary>
        /// Toggles whether each slider edit also triggers a rerun. isAuto starts as false, so the
        /// first click switches to auto mode.
        /// </summary>
        private void button_Manual_Click(object sender, EventArgs e)
        {
            try
            {
                // The tooltip and the image are swapped together so the button always shows the
                // current mode.
                isAuto = !isAuto;
                if (isAuto == true)
                {
                    this.toolTip.SetToolTip(this.button_Manual, "자동 모드 입니다.");
                    this.button_Manual.ImageNormal = COSFIM.Forms.Properties.Resources.auto;
                }
                else
                {
                    this.toolTip.SetToolTip(this.button_Manual, "수동 모드 입니다.");
                    this.button_Manual.ImageNormal = COSFIM.Forms.Properties.Resources.manual;
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }
        #endregion

        /// <summary>
        /// Forwards the click with the button as sender, unlike FsaClick, which passes the form.
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {

            if (ParameterMgrFormClick != null)
            {
                ParameterMgrFormClick(sender, e);
            }


        }

        /// <summary>
        /// The handler for FsaClick does the actual setting; this form learns the result only
        /// through IsFsa.
        /// </summary>
        private void button_Fsa_Click(object sender, EventArgs e)
        {
            if (FsaClick != null)
            {
                FsaClick(this, EventArgs.Empty);
            }
        }

        #region 이벤트 핸들러 - void ParameterControl_ValueChanged(object sender, ParameterStripEventArgs e)
        /// <summary>
        /// Runs for every slider change. It writes the slider's value into the selected station's
        /// row, records undo snapshots, and in auto mode raises a synthetic mouse event.
        /// </summary>
        private void ParameterControl_ValueChanged(object sender, DRARODOR.Controls.ParameterStripEventArgs e)
        {
            // Grid change events are detached while the data is written, so a grid refresh cannot
            // call GetAt in the middle of this edit.
            this.sprRateParameter.ActiveSheet.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(this.sprRateParameter_Change);
            try
            {
                #region 실행 모듈
                // Before a river has been set, slider changes are ignored; the finally block still
                // reattaches the grid handler.
                if (this.river == null) return;
                // The sender is the slider that changed; its Tag string parses to the parameter
                // position 0 to 7.
                ParameterControl paramControl = sender as ParameterControl; 
                /// 싱글 모드 체크
                if (this.river.IsSingleMode())
                {
                    // selectIndex is the station row that both snapshots and the edit refer to.
                    int selectIndex = this.middleStationList[0].SelectIndex;

                    /*
                     * Ctrl + Z의 첫번째 특이점에 대한 해결 코드 삽입
                     */
                    // [1] 처음 수정을 가하기 전 첫번째 값에 대한 스냅을 찍는다.
                    // [1-1] 통상의 경우 2번 진행 이러한 경우 코드 수행
                    UnDoData unDoData = new UnDoData(selectIndex, 
                        this.river.CurrentData.Parameter[selectIndex].Clone() as double[]);
                    // [1-2] 데이터 처음이다? 첫번째 특이점 진행 이러한 경우 코드 수행
                    if (this.stack.Count == 0)
                        // [1-2-1] 수행
                        this.stack.Push(unDoData);
                    
                    /*
                     * 통상적인 ctrl+Z의 코드 세그먼트
                     */
                    // [2] SelectIndex(배열 유출 모델에 대한 매개변수 번호에 대한 2차원 배열의 첫번째 배열, 컨트롤 길이 만큼의 값을 가진다.)에 Tag로 적용되는 실제 값 파라미터 번호(2차원배열의 두번째 서브 배열)에 대해 값을 적용시킨다.
                    this.river.CurrentData.Parameter[this.middleStationList[0].SelectIndex]
                        [Convert.ToInt32(paramControl.Tag)] = paramControl.Value;

                    // [3] 수정 후, 수정된 데이터 스냅 찍음.
                    unDoData = new UnDoData(selectIndex, 
                        this.river.CurrentData.Parameter[selectIndex].Clone() as double[]);
                    // For example, starting from an empty stack, edits of K from 2 to 3 and then 3
                    // to 4 leave the stack as [2, 3, 4]. The first undo drops 4 and restores 3,
                    // and the second undo restores 2.
                    this.stack.Push(unDoData);

                    /*
                     * Ctrl+Z 처음 수행 시.
                     * [4] 첫번째 unDo 명령.
                     * 실제과정  [1][2],[3],[4]까지 진행 시
                     * [1] 수정 전 스택 스냅 push
                     * [3] 수정 후 스택 두번 스냅 push
                     * Ctrl + Z 눌러 [4] pop 하면
                     * Ctrl + Z target은 [1]이다.
                     * 하지만 값은, [3]의 끝이 [3]의 값으로 이미 초기화 되어있다.
                     * 그런데 Ctrl+Z를 다시 입력하면 Pop 된 다음 선이 [3] 바인딩 되므로
                     * 역방향 Ctrl+Z를 수행하게 되고 이에 대한 문제가 발생하게 된다.
                     * 그러므로 proxy bool 값을 제작하여 이를 통해 [1]에 대해 Pop을 진행시켜
                     * Ctrl+Z가 진행되게 끔 구성해준다.
                     */
                    this.isFirstPop = true;
                }
                /// 위는 단위유출모드
                else
                {
                    if (this.tabParameter_BasinChose.SelectedIndex == 0)
                    {
                        // Tab 0 edits HData at the first MiddleStation's selected station.
                        int selectIndex = this.middleStationList[0].SelectIndex;

                        /*
                         * Ctrl + Z의 첫번째 특이점에 대한 해결 코드 삽입
                         */
                        // [1] 처음 수정을 가하기 전 첫번째 값에 대한 스냅을 찍는다.
                        // [1-1] 통상의 경우 2번 진행 이러한 경우 코드 수행
                        UnDoData unDoData = new UnDoData(selectIndex, 
                            this.river.HData.Parameter[selectIndex].Clone() as double[]);
                        // [1-2] 데이터 처음이다? 첫번째 특이점 진행 이러한 경우 코드 수행
                        if (this.stack.Count == 0)
                            // [1-2-1] 수행
                            this.stack.Push(unDoData);

                        /*
                         * 통상적인 ctrl+Z의 코드 세그먼트
                         */
                        // [2] SelectIndex(배열 유출 모델에 대한 매개변수 번호에 대한 2차원 배열의 첫번째 배열, 컨트롤 길이 만큼의 값을 가진다.)에 Tag로 적용되는 실제 값 파라미터 번호(2차원배열의 두번째 서브 배열)에 대해 값을 적용시킨다.
                        ((BaseOptionData)this.river.HData).Parameter[this.middleStationList[0].SelectIndex]
                            [Convert.ToInt32(paramControl.Tag)] = paramControl.Value;

                        // [3] 수정 후, 수정된 데이터 스냅 찍음.
                        unDoData = new UnDoData(selectIndex, 
                            this.river.HData.Parameter[selectIndex].Clone() as double[]);
                        // The stack is cleared on every tab change, so the snapshots here never
                        // mix with those of another tab.
                        this.stack.Push(unDoData);

                        /*
                         * Ctrl+Z 처음 수행 시.
                         * [4] 첫번째 unDo 명령.
                         * 실제과정  [1][2],[3],[4]까지 진행 시
                         * [1] 수정 전 스택 스냅 push
                         * [3] 수정 후 스택 두번 스냅 push
                         * Ctrl + Z 눌러 [4] pop 하면
                         * Ctrl + Z target은 [1]이다.
                         * 하지만 값은, [3]의 끝이 [3]의 값으로 이미 초기화 되어있다.
                         * 그런데 Ctrl+Z를 다시 입력하면 Pop 된 다음 선이 [3] 바인딩 되므로
                         * 역방향 Ctrl+Z를 수행하게 되고 이에 대한 문제가 발생하게 된다.
                         * 그러므로 proxy bool 값을 제작하여 이를 통해 [1]에 대해 Pop을 진행시켜
                         * Ctrl+Z가 진행되게 끔 구성해준다.
                         */
                        this.isFirstPop = true;
                    }
                    else
                    {
                        // Data[index] is paired with middleStationList[index + 1]; for example,
                        // tab 1 edits Data[0] at middleStationList[1].
                        int index = this.tabParameter_BasinChose.SelectedIndex - 1;
                        int selectIndex = this.middleStationList[index + 1].SelectIndex;

                        /*
                         * Ctrl + Z의 첫번째 특이점에 대한 해결 코드 삽입
                         */
                        // [1] 처음 수정을 가하기 전 첫번째 값에 대한 스냅을 찍는다.
                        // [1-1] 통상의 경우 2번 진행 이러한 경우 코드 수행
                        UnDoData unDoData = new UnDoData(selectIndex, 
                            this.river.Data[index].Parameter[selectIndex].Clone() as double[]);
                        // [1-2] 데이터 처음이다? 첫번째 특이점 진행 이러한 경우 코드 수행
                        if (this.stack.Count == 0)
                            // [1-2-1] 수행
                            this.stack.Push(unDoData);

                        /*
                         * 통상적인 ctrl+Z의 코드 세그먼트
                         */
                        // [2] SelectIndex(배열 유출 모델에 대한 매개변수 번호에 대한 2차원 배열의 첫번째 배열, 컨트롤 길이 만큼의 값을 가진다.)에 Tag로 적용되는 실제 값 파라미터 번호(2차원배열의 두번째 서브 배열)에 대해 값을 적용시킨다.
                        ((BaseOptionData)this.river.Data[index]).Parameter[this.middleStationList[index + 1].SelectIndex]
                            [Convert.ToInt32(paramControl.Tag)] = paramControl.Value;

                        // [3] 수정 후, 수정된 데이터 스냅 찍음.
                        unDoData = new UnDoData(selectIndex, 
                            this.river.Data[index].Parameter[selectIndex].Clone() as double[]);
                        // A snapshot stores its own Index, so an undo after picking another
                        // station on the same tab restores the station that was edited, not the
                        // one now selected.
                        this.stack.Push(unDoData);

                        /*
                         * Ctrl+Z 처음 수행 시.
                         * [4] 첫번째 unDo 명령.
                         * 실제과정  [1][2],[3],[4]까지 진행 시
                         * [1] 수정 전 스택 스냅 push
                         * [3] 수정 후 스택 두번 스냅 push
                         * Ctrl + Z 눌러 [4] pop 하면
                         * Ctrl + Z target은 [1]이다.
                         * 하지만 값은, [3]의 끝이 [3]의 값으로 이미 초기화 되어있다.
                         * 그런데 Ctrl+Z를 다시 입력하면 Pop 된 다음 선이 [3] 바인딩 되므로
                         * 역방향 Ctrl+Z를 수행하게 되고 이에 대한 문제가 발생하게 된다.
                         * 그러므로 proxy bool 값을 제작하여 이를 통해 [1]에 대해 Pop을 진행시켜
                         * Ctrl+Z가 진행되게 끔 구성해준다.
                         */
                        this.isFirstPop = true;
                    }
                }
                #endregion
                // In auto mode a synthetic right-button MouseDown is raised so that MouseDown
                // subscribers rerun the simulation without their own trigger.
                if (isAuto)
                {
                    // mouseChart Event Handler에 넘기는 것이 많으므로 mouseevent를 일부러 만들고 보내준다.
                    this.OnMouseDown(new MouseEventArgs(MouseButtons.Right, 0, 0, 0, 0));
                }
            }
            catch (Exception ex)
            {
                // A failure leaves whatever part of the write had already happened; the finally
                // block reattaches the grid handler either way.
                this.TraceWriter(ex);
            }
            finally
            {
                this.sprRateParameter.ActiveSheet.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sprRateParameter_Change);
            }
        }
        #endregion

        #region void MiddleStation_ButtonClick(object sender, int index)
        /// <summary>
        /// Runs when the user picks another station in a MiddleStation. Only the sliders are
        /// rebound, because the grid already shows every station. The undo stack is not cleared
        /// here.
        /// </summary>
        private void MiddleStation_ButtonClick(object sender, int index)
        {
            try
            {
                DataBinding();
            }
            catch (Exception exc)
            {
                this.TraceWriter(exc);
            }
        }
        #endregion

        #region void tabParameter_BasinChose_SelectedIndexChanged(object sender, EventArgs e)
        private void tabParameter_BasinChose_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                #region 실행 모듈
                if (this.river == null) return;
                // SelectedIndex is -1 while the indexer clears and rebuilds the tabs.
                if (this.tabParameter_BasinChose.SelectedIndex == -1)
                {
                    return;
                }
                /// 예외처리. 하도 추적 실험에 대해 tab갯수가 2개 이상으로 처리해줌.
                else if (this.tabParameter_BasinChose.TabPages.Count < 2)
                {
                    // With fewer than two tabs there is no other station group to switch to.
                    return;
                }
                /// 싱글 모드 체크
                if (this.river.IsSingleMode())
                {
                    // Single mode has one tab, so there is nothing to rebind.
                    return;
                }

                /// 이전에 누른 리스트가 바뀌면 이를 갱신하지 않고 이전 데이터를 갖고
                /// 실행취소 / 매개변수 초기화 등등을 수행해서 생기는 문제를 해결하기 위해
                /// 리스트에 따라 스택을 비워줌.
                this.stack.Clear();

                // The rainfall and channel method slide form applies only to HData, so it is shown
                // for tab 0 and hidden for the other tabs.
                if (this.tabParameter_BasinChose.SelectedIndex == 0)
                {
                    if (!this.parameterSlidForm.IsExpanded)
                        this.parameterSlidForm.Slide();
                }
                else
                {
                    if (this.parameterSlidForm.IsExpanded)
                        this.parameterSlidForm.DeSlide();
                }

                // The sliders are rebound first and the grid afterwards, because DataBinding
                // leaves the grid cells unchanged.
                DataBinding();

                #region 현재 매개변수 표를 바인딩해준다.
                // 현재 매개변수표 처리
                this.tabControl_ParameterSelect_SelectedIndexChanged(null, null);
                #endregion
                #endregion
            }
            catch (Exception exc)
            {
                this.TraceWriter(exc);
            }
        }
        #endregion

        #region void tabControl_ParameterSelect_SelectedIndexChanged(object sender, EventArgs e)
        /// <summary>
        /// Also called directly with null arguments by other methods to refill the grid; it ignores
        /// its arguments.
        /// </summary>
        private void tabControl_ParameterSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                #region 실행 모듈
                if (this.river == null) return;
                /// 싱글 모드 체크
                if (this.river.IsSingleMode())
                {
                    // The grid is rebuilt from the same data object that DataBinding uses for the
                    // current tab.
                    SetAt(this.river.CurrentData);
                }
                /// 위는 단위유출 모드
                else
                {
                    if (this.tabParameter_BasinChose.SelectedIndex == 0)
                    {
                        SetAt(this.river.HData);
                    }
                    else
                    {
                        SetAt(this.river.Data[this.tabParameter_BasinChose.SelectedIndex - 1]);
                    }
                }
                #endregion
            }
            catch (Exception exc)
            {
                this.TraceWriter(exc);
            }
        }
        #endregion

        #region void sprRateParameter_Change(object sender, SheetViewEventArgs e)
        /// <summary>
        /// Runs when a grid cell changes. The whole grid is clamped and written back to the data,
        /// and then the sliders are refreshed. Grid edits push nothing onto the undo stack.
        /// </summary>
        private void sprRateParameter_Change(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            try
            {
                #region 실행 모듈
                if (this.river == null) return;
                /// 싱글 모드 체크
                if (this.river.IsSingleMode())
                {
                    // The grid values are clamped and written to the data, and then DataBinding
                    // refreshes the sliders. GetAt detaches the strip events so this refresh does
                    // not record undo entries.
                    GetAt(this.river.CurrentData);
                }
                /// 위는 단위유출 모드
                else
                {
                    if (this.tabParameter_BasinChose.SelectedIndex == 0)
                    {
                        GetAt(this.river.HData);
                    }
                    else
                    {
                        GetAt(this.river.Data[this.tabParameter_BasinChose.SelectedIndex - 1]);
                    }
                }
                #endregion
                // The sliders then show the clamped values that were written to the data.
                DataBinding();
            }
            catch (Exception exc)
            {
                this.TraceWriter(exc);
            }
        }
        #endregion

        #region void cboRFType_ValueChanged(object sender, int e)
        /// <summary>
        /// The argument e is a ValidityRainfall value passed as an int.
        /// </summary>
        private void cboRFType_ValueChanged(object sender, int e)
        {
            // The channel handler is detached so that title updates made here cannot trigger the
            // channel combo's logic.
            this.sprRateParameter.ActiveSheet.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(this.sprRateParameter_Change);
            this.parameterSlidForm.ChannelChanged -= new ComboBoxSelectIndexChangedHandler(this.cboChannelType_ValueChanged);
            try
            {
                #region 실행 모듈
                // A return here still runs the finally block, so both handlers are reattached.
                if (this.river == null) return;

                // The titles are always updated, whether the call comes from the combo or from
                // this form's own setup.
                SetValidityRainfallTitle((ValidityRainfall)e);

                // A null sender marks a call from this form's own setup. Only the titles are
                // updated then, and HData is left unchanged.
                if (sender != null)
                {
                    // Only a user selection changes HData; it has no effect on the numbers already
                    // stored.
                    this.river.HData.ValidityRainfall = (ValidityRainfall)e;
                }
                #endregion
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
            finally
            {
                this.sprRateParameter.ActiveSheet.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sprRateParameter_Change);
                this.parameterSlidForm.ChannelChanged += new ComboBoxSelectIndexChangedHandler(this.cboChannelType_ValueChanged);
            }
        }
        #endregion

        #region void SetValidityRainfallTitle(ValidityRainfall rainfall)
        /// <summary>
        /// 유효강우량 산정법에 따라 매개변수표의 타이틀을 바꿔준다.
        /// </summary>
        private void SetValidityRainfallTitle(ValidityRainfall rainfall)
        {
            // The strip handler is detached so that changing titles and ranges cannot be treated
            // as a user edit.
            this.parameterStrip.ValueChanged -= new ParameterStripEventHandler(ParameterControl_ValueChanged);
            try
            {
                // A value other than these two cases leaves the titles and ranges as they were.
                switch (rainfall)
                {
                    case ValidityRainfall.SCS:
                        this.parameterStrip[3].Title = "F1";
                        this.parameterStrip[4].Title = "Rsa";
                        // Under SCS, parameter 4 is Rsa with a maximum of 100. Under FixedLossRate
                        // it is CN with a maximum of 10, and GetAt later clamps grid values to
                        // these limits.
                        this.parameterStrip[4].MaxValue = 100;
                        // The grid labels in rows 3 and 4 of column 0 follow the same titles as
                        // sliders 3 and 4.
                        this.sprRateParameter.ActiveSheet.Cells[3, 0].Text = "F1";
                        this.sprRateParameter.ActiveSheet.Cells[4, 0].Text = "Rsa";
                        break;
                    case ValidityRainfall.FixedLossRate:
                        this.parameterStrip[3].Title = "IA";
                        this.parameterStrip[4].Title = "CN";
                        // Under FixedLossRate the grid and the slider accept only values up to 10
                        // for parameter 4.
                        this.parameterStrip[4].MaxValue = 10;
                        this.sprRateParameter.ActiveSheet.Cells[3, 0].Text = "IA";
                        this.sprRateParameter.ActiveSheet.Cells[4, 0].Text = "CN";
                        break;
                }
            }
            catch (Exception e)
            {
                this.TraceWriter(e);
            }
            finally
            {
                this.parameterStrip.ValueChanged += new ParameterStripEventHandler(ParameterControl_ValueChanged);
            }
        }
        #endregion
        #region void cboChannelType_ValueChanged(object sender, int e)
        /// <summary>
        /// The argument e is a ChannelTraceMethod value passed as an int. The rainfall handler is
        /// detached while this runs and reattached in the finally block.
        /// </summary>
        private void cboChannelType_ValueChanged(object sender, int e)
        {
            this.sprRateParameter.ActiveSheet.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(this.sprRateParameter_Change);
            this.parameterSlidForm.RfChanged -= new ComboBoxSelectIndexChangedHandler(this.cboRFType_ValueChanged);
            try
            {
                #region 실행 모듈
                if (this.river == null) return;
                // The titles and the row count change before HData is written, so the grid layout
                // matches the chosen method.
                SetChannelTraceMethodTitle((ChannelTraceMethod)e);

                // A null sender means a setup call. Only the user's combo selection writes the
                // method back to HData.
                if (sender != null)
                {
                    // Only a user selection changes HData; setup calls with a null sender leave it
                    // as loaded.
                    this.river.HData.ChannelTraceMethod = (ChannelTraceMethod)e;
                }
                #endregion
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
            finally
            {
                this.sprRateParameter.ActiveSheet.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sprRateParameter_Change);
                this.parameterSlidForm.RfChanged += new ComboBoxSelectIndexChangedHandler(this.cboRFType_ValueChanged);
            }
        }
        /// <summary>
        /// 6, 7행의 서식을 지정하고 값을 1로 초기화한다.
        /// </summary>
        private void cboChannelType_ValueChanged_Sub()
        {
            // Writes 1 into rows 6 and 7 of every station column. The grid handler is detached by
            // the caller, so this changes only the grid and not the data until GetAt runs.
            try
            {
                // Rows 6 and 7 get the same label colors and height as in InitializeComponent, so
                // that rows brought back by RowCount = 8 match the others.
                this.sprRateParameter.ActiveSheet.Cells[6, 0].BackColor = Color.DimGray;
                this.sprRateParameter.ActiveSheet.Rows[6].ForeColor = Color.FromArgb(192, 64, 0);
                this.sprRateParameter.ActiveSheet.Rows[6].Height = 19F;

                this.sprRateParameter.ActiveSheet.Cells[7, 0].BackColor = Color.DimGray;
                this.sprRateParameter.ActiveSheet.Rows[7].ForeColor = Color.FromArgb(192, 64, 0);
                this.sprRateParameter.ActiveSheet.Rows[7].Height = 19F;

                // Starts at column 1 so the labels in column 0 are kept.
                for (int i = 1; i < this.sprRateParameter.ActiveSheet.ColumnCount; i++)
                {
                    this.sprRateParameter.ActiveSheet.Cells[6, i].Value = 1;
                    this.sprRateParameter.ActiveSheet.Cells[7, i].Value = 1;
                }
            }
            catch (Exception e)
            {
                this.TraceWriter(e);
            }
        }
        /// <summary>
        /// 하도추적기법에 따라 매개변수표의 타이틀을 바꿔준다.
        /// </summary>
        /// <param name="val"></param>
        private void SetChannelTraceMethodTitle(ChannelTraceMethod val)
        {
            // The strip handler is detached so that title and visibility changes cannot count as a
            // slider edit.
            this.parameterStrip.ValueChanged -= new ParameterStripEventHandler(ParameterControl_ValueChanged);
            try
            {
                // A method outside these three cases leaves the titles, visibility and row count
                // unchanged.
                switch (val)
                {
                    case ChannelTraceMethod.MuskingumLinear:
                        this.parameterStrip[5].Title = "K'";
                        this.parameterStrip[6].Title = "P'";
                        this.parameterStrip[7].Title = "Tl'";
                        this.parameterStrip[6].Visible = true;
                        this.parameterStrip[7].Visible = true;
                        // The Muskingum linear and nonlinear methods use 8 rows. The Chun
                        // nonlinear method uses 6, which hides P' and Tl' (or RMX and RMN).
                        this.sprRateParameter.ActiveSheet.RowCount = 8;
                        // The labels in column 0 must match the slider titles row by row, because
                        // GetAt pairs row j with slider j.
                        this.sprRateParameter.ActiveSheet.Cells[5, 0].Text = "K'";
                        this.sprRateParameter.ActiveSheet.Cells[6, 0].Text = "P'";
                        this.sprRateParameter.ActiveSheet.Cells[7, 0].Text = "Tl'";
                        cboChannelType_ValueChanged_Sub();
                        break;
                    case ChannelTraceMethod.MuskingumNonLinear:
                        this.parameterStrip[5].Title = "RMK";
                        this.parameterStrip[6].Title = "RMX";
                        this.parameterStrip[7].Title = "RMN";
                        this.parameterStrip[6].Visible = true;
                        this.parameterStrip[7].Visible = true;

                        this.sprRateParameter.ActiveSheet.RowCount = 8;
                        this.sprRateParameter.ActiveSheet.Cells[5, 0].Text = "RMK";
                        // RowCount was just set to 8, so this check holds and rows 6 and 7 are
                        // labelled and filled with 1.
                        if (this.sprRateParameter.ActiveSheet.Rows.Count > 6)
                        {
                            this.sprRateParameter.ActiveSheet.Cells[6, 0].Text = "RMX";
                            this.sprRateParameter.ActiveSheet.Cells[7, 0].Text = "RMN";
                            cboChannelType_ValueChanged_Sub();
                        }
                        break;
                    case ChannelTraceMethod.MuskingumChunNonLinear:
                        this.parameterStrip[5].Title = "RMC";
                        // Sliders 6 and 7 are hidden but stay in the strip, so DataBinding still
                        // sets their values.
                        this.parameterStrip[6].Visible = false;
                        this.parameterStrip[7].Visible = false;

                        // With RowCount set to 6, every "Rows.Count > 6" check skips values 6 and
                        // 7 in both SetAt and GetAt.
                        this.sprRateParameter.ActiveSheet.RowCount = 6;
                        this.sprRateParameter.ActiveSheet.Cells[5, 0].Text = "RMC";
                        break;
                }
            }
            catch (Exception e)
            {
                this.TraceWriter(e);
            }
            finally
            {
                this.parameterStrip.ValueChanged += new ParameterStripEventHandler(ParameterControl_ValueChanged);
            }
        }
        #endregion

        #region OnActivated, OnDeActivated
        /// <summary>
        /// 폼이 활성화되면 슬라이드 폼을 앞으로 가져온다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnActivated(EventArgs e)
        {
            // The base call runs first so that Activated subscribers see the activation before the
            // slide form is raised.
            base.OnActivated(e);
            try
            {
                // The slide form is raised to the top only once per activation. Flag 0x0010
                // (SWP_NOACTIVATE) raises it without taking focus away from this form.
                if (!this.isActived)
                {
                    DRARODOR.Win32.SetWindowPos(this.parameterSlidForm.Handle, 0,
                        this.parameterSlidForm.Left, this.parameterSlidForm.Top, this.parameterSlidForm.Width, this.parameterSlidForm.Height, TOPMOSTFLAGS);
                    // The flag stays set until OnDeactivate clears it, so repeated activations
                    // without a deactivation do not call SetWindowPos again.
                    this.isActived = true;
                }
            }
            catch (Exception exc)
            {
                this.TraceWriter(exc);
            }
        }
        /// <summary>
        /// 폼이 비활성화되면 슬라이드 폼의 최상위 지정을 해제한다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDeactivate(EventArgs e)
        {
            // The base call runs first so that Deactivate subscribers run before the slide form's
            // window order changes.
            base.OnDeactivate(e);
            try
            {
                // The handle is used only once the slide form has been created. Reading Handle
                // earlier would force the window to be created.
                if (this.parameterSlidForm.Created)
                {
                    // HWND_NOTOPMOST takes the topmost state off the slide form when this form
                    // loses focus. Clearing isActived lets the next activation raise it again.
                    DRARODOR.Win32.SetWindowPos(this.parameterSlidForm.Handle, HWND_NOTOPMOST,
                        this.parameterSlidForm.Left, this.parameterSlidForm.Top,
                        this.parameterSlidForm.Width, this.parameterSlidForm.Height, TOPMOSTFLAGS);
                    this.isActived = false;
                }
            }
            catch (Exception exc)
            {
                this.TraceWriter(exc);
            }
        }
        #endregion

        #region bool IsFsa
        /// <summary>
        /// 포화유출률 설정 여부를 표시한다.
        /// </summary>
        public bool IsFsa
        {
            // The property is write-only; the indexer sets it from CurrentData in single mode and
            // from the river otherwise.
            set
            {
                // Only the label text changes; no stored data is touched.
                if (value)
                {
                    this.label_IsFsa.Text = "설정";
                }
                else
                {
                    this.label_IsFsa.Text = "미설정";
                }
            }
        }
        #endregion

        #region bool IUnitPart Members

        /// <summary>
        /// The property is write-only. Only the station views already in the list receive the
        /// value, and the indexer replaces that list each time a river is set.
        /// </summary>
        public bool IsUnitPart
        {
            set
            {
                try
                {
                    // The flag is forwarded to every station view, one per tab.
                    foreach (MiddleStation middleStation in this.middleStationList)
                    {
                        middleStation.IsUnitPart = value;
                    }
                }
                catch (Exception e)
                {
                    this.TraceWriter(e);
                }
            }
        }
        #endregion


        #region IDataObject this[int index]
        /// <summary>
        /// 하천 데이터를 설정하고 매개변수 화면을 구성한다.
        /// </summary>
        /// <param name="index"></param>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            set
            {
                // The base class stores the value first. The river is then always read from index
                // 0, whichever index was set.
                base[index] = value;
                // All combo and grid handlers are detached while the form is rebuilt. The setup
                // calls below would otherwise write defaults into the new river's data.
                this.parameterSlidForm.ChannelChanged -= new ComboBoxSelectIndexChangedHandler(this.cboChannelType_ValueChanged);
                this.parameterSlidForm.RfChanged -= new ComboBoxSelectIndexChangedHandler(this.cboRFType_ValueChanged);
                this.sprRateParameter.ActiveSheet.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(this.sprRateParameter_Change);
                try
                {
                    // Layout stays suspended until the finally block, so the tabs and grid are
                    // rebuilt in one pass.
                    this.SuspendLayout();

                    // Only the first data object is used as the river. Its stack, station list and
                    // tabs are reset together so that no index from the previous river remains.
                    this.river = this[0] as River;
                    /// 매개변수 실행취소.
                    this.stack.Clear();
                    /// 리스트 초기화.
                    this.middleStationList.Clear();
                    /// 탭 페이지 초기화
                    this.tabParameter_BasinChose.TabPages.Clear();
                    /// 싱글 모드 체크
                    if (this.river.IsSingleMode())
                    {
                        /// 탭 페이지 추가.
                        this.tabParameter_BasinChose.TabPages.Add(new TabPage());
                        /// 탭 페이지 이름.
                        this.tabParameter_BasinChose.TabPages[0].Text
                            = this.river.CurrentData.Name;
                        // Each tab gets its own MiddleStation, built with the river's code and
                        // added to middleStationList at the same position as its tab.
                        MiddleStation middleStation = new MiddleStation(this.river.Code);
                        middleStation.Dock = System.Windows.Forms.DockStyle.Fill;
                        middleStation.Data = this.river.CurrentData;
                        middleStation.ButtonClick += new MiddleStationClickHandler(MiddleStation_ButtonClick);
                        this.tabParameter_BasinChose.TabPages[0].Controls.Add(middleStation);
                        /// 리스트에 중하류 구간 추가.
                        middleStationList.Add(middleStation);

                        /// SCS 유효우량 산정기법.
                        if (this.river.CurrentData is OptionData)
                        {
                            // For OptionData the titles are set to SCS and MuskingumLinear.
                            // Because the sender is null, the data's own settings are left as they
                            // are.
                            this.cboRFType_ValueChanged(null, (int)ValidityRainfall.SCS);
                            this.cboChannelType_ValueChanged(null, (int)ChannelTraceMethod.MuskingumLinear);
                            /// 무항강우 숨김.
                            if (this.parameterSlidForm.IsExpanded)
                                this.parameterSlidForm.DeSlide();
                        }
                        else
                        {
                            // For other single-mode data the titles follow HData's stored methods,
                            // and the slide form is shown.
                            this.cboRFType_ValueChanged(null, (int)this.river.HData.ValidityRainfall);
                            this.cboChannelType_ValueChanged(null, (int)this.river.HData.ChannelTraceMethod);
                            if (!this.parameterSlidForm.IsExpanded)
                                this.parameterSlidForm.Slide();
                        }

                        // In single mode the Fsa label follows CurrentData; with several tabs it
                        // follows the river as a whole.
                        this.IsFsa = this.river.CurrentData.IsFsa;
                    }
                    else
                    {
                        /// 탭 페이지 추가.
                        this.tabParameter_BasinChose.TabPages.Add(new TabPage());
                        /// 탭 페이지 이름.
                        this.tabParameter_BasinChose.TabPages[0].Text
                            = "하류";
                        // The downstream tab always comes first, so tab 0 maps to HData and tab k
                        // to Data[k - 1].
                        MiddleStation middleStation = new MiddleStation(this.river.Code);
                        middleStation.Dock = System.Windows.Forms.DockStyle.Fill;
                        middleStation.Data = this.river.HData;
                        middleStation.ButtonClick += new MiddleStationClickHandler(MiddleStation_ButtonClick);
                        this.tabParameter_BasinChose.TabPages[0].Controls.Add(middleStation);
                        middleStationList.Add(middleStation);
                        /// 클론을 사용하면 대칭 오류가 발생함. 해당 문제에 대해 조심하기 바람.
                        foreach (OptionData optionData in this.river.GetConnectionDamArray())
                        {
                            /// 탭 페이지 추가.
                            this.tabParameter_BasinChose.TabPages.Add(new TabPage());
                            /// 탭 페이지 이름.
                            this.tabParameter_BasinChose.TabPages[this.tabParameter_BasinChose.TabPages.Count - 1].Text
                                = optionData.Name;
                            // Each station gets its own tab and its own MiddleStation, added in
                            // the same order as the tabs.
                            middleStation = new MiddleStation(this.river.Code);
                            middleStation.Dock = System.Windows.Forms.DockStyle.Fill;
                            middleStation.Data = optionData;
                            middleStation.ButtonClick += new MiddleStationClickHandler(MiddleStation_ButtonClick);
                            this.tabParameter_BasinChose.TabPages[this.tabParameter_BasinChose.TabPages.Count - 1].Controls.Add(middleStation);
                            middleStationList.Add(middleStation);
                        }

                        // Tab 0 is selected before the methods are applied, so that the titles and
                        // the slide form match HData.
                        this.tabParameter_BasinChose.SelectedIndex = 0;
                        /// 무항강우 보임.
                        if (!this.parameterSlidForm.IsExpanded)
                            this.parameterSlidForm.Slide();
                        /// 유효강우량산정방식 / 하도추적기법
                        this.cboRFType_ValueChanged(null, (int)this.river.HData.ValidityRainfall);
                        // Both calls pass a null sender, so they only adjust titles, row count and
                        // ranges.
                        this.cboChannelType_ValueChanged(null, (int)this.river.HData.ChannelTraceMethod);

                        // With several tabs the Fsa label follows river.IsFsa() rather than any
                        // single station.
                        this.IsFsa = river.IsFsa();
                    }
                    // The sliders are bound first. In single mode the tab handler below returns at
                    // once, and the grid is filled by the final call. Otherwise the tab handler
                    // also clears the stack, sets the slide form, binds again and fills the grid.
                    this.DataBinding();

                    #region 현재 매개변수 표를 바인딩해준다.
                    /// 현재 매개변수표 처리
                    this.tabParameter_BasinChose_SelectedIndexChanged(null, null);
                    // This call fills the grid in every mode, including single mode, where the tab
                    // handler does nothing.
                    this.tabControl_ParameterSelect_SelectedIndexChanged(null, null);
                    #endregion
                }
                catch (Exception exc)
                {
                    this.TraceWriter(exc);
                }
                finally
                {
                    // All three handlers are reattached even if the rebuild threw, so later user
                    // edits reach the data.
                    this.parameterSlidForm.ChannelChanged += new ComboBoxSelectIndexChangedHandler(this.cboChannelType_ValueChanged);
                    this.parameterSlidForm.RfChanged += new ComboBoxSelectIndexChangedHandler(this.cboRFType_ValueChanged);
                    this.sprRateParameter.ActiveSheet.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sprRateParameter_Change);
                    this.ResumeLayout();
                }
            }
            get
            {
                // The getter reads only from the base storage; this class keeps no separate copy.
                return base[index];
            }
        }
        #endregion
    }
}
