namespace COSFIM
{
    public partial class ControlForm : DRARODOR.Forms.FlashWindow
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem1 = new DRARODOR.Controls.Default.DefaultComboBoxItem("10분", 10);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem2 = new DRARODOR.Controls.Default.DefaultComboBoxItem("30분", 30);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem3 = new DRARODOR.Controls.Default.DefaultComboBoxItem("60분", 60);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem4 = new DRARODOR.Controls.Default.DefaultComboBoxItem("24시간", 1440);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem5 = new DRARODOR.Controls.Default.DefaultComboBoxItem("단독", 0);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem6 = new DRARODOR.Controls.Default.DefaultComboBoxItem("수계 전체", 1);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem7 = new DRARODOR.Controls.Default.DefaultComboBoxItem("모의 연계", 2);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem8 = new DRARODOR.Controls.Default.DefaultComboBoxItem("연속 모의", 3);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem9 = new DRARODOR.Controls.Default.DefaultComboBoxItem("예측", 0);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem10 = new DRARODOR.Controls.Default.DefaultComboBoxItem("자동보정", 1);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem11 = new DRARODOR.Controls.Default.DefaultComboBoxItem("모의운영", 2);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem12 = new DRARODOR.Controls.Default.DefaultComboBoxItem("전체", 0);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem13 = new DRARODOR.Controls.Default.DefaultComboBoxItem("중권역별", 1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlForm));
            this.menuItem_HotOption = new System.Windows.Forms.MenuItem();
            this.menuItem_BLC = new System.Windows.Forms.MenuItem();
            this.menuItem_HotRun = new System.Windows.Forms.MenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.button_Year = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Expand = new DRARODOR.Controls.Default.DefaultImageButton();
            this.label2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.label3 = new DRARODOR.Controls.Default.DefaultLabel();
            this.defaultLabel5 = new DRARODOR.Controls.Default.DefaultLabel();
            this.label6 = new DRARODOR.Controls.Default.DefaultLabel();
            this.defaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel6 = new DRARODOR.Controls.Default.DefaultLabel();
            this.button_FormClose = new DRARODOR.Controls.Default.DefaultImageButton();
            this.defaultLabel3 = new DRARODOR.Controls.Default.DefaultLabel();
            this.timePicker_Start = new COSFIM.Controls.TimePicker();
            this.timePicker_Current = new COSFIM.Controls.TimePicker();
            this.menuItem_HotDiagram = new System.Windows.Forms.MenuItem();
            this.label7 = new DRARODOR.Controls.Default.DefaultLabel();
            this.menuItem_HotSearch = new System.Windows.Forms.MenuItem();
            this.defaultLabel4 = new DRARODOR.Controls.Default.DefaultLabel();
            this.menuItem_HotSave = new System.Windows.Forms.MenuItem();
            this.menuItem_BASEFL = new System.Windows.Forms.MenuItem();
            this.menuItem_BAOBS = new System.Windows.Forms.MenuItem();
            this.menuItem_RAOBS = new System.Windows.Forms.MenuItem();
            this.menuItem_DAT = new System.Windows.Forms.MenuItem();
            this.menuItem_OPT = new System.Windows.Forms.MenuItem();
            this.menuItem_PLT = new System.Windows.Forms.MenuItem();
            this.menuItem_BASIN1 = new System.Windows.Forms.MenuItem();
            this.menuItem_CHANN1 = new System.Windows.Forms.MenuItem();
            this.menuItem_HotOpen = new System.Windows.Forms.MenuItem();
            this.contextMenu_HotKey = new System.Windows.Forms.ContextMenu();
            this.menuItem_DSM = new System.Windows.Forms.MenuItem();
            this.menuItem_CHAQ = new System.Windows.Forms.MenuItem();
            this.menuItem_SUBQ = new System.Windows.Forms.MenuItem();
            this.menuItem_ConBASEFL = new System.Windows.Forms.MenuItem();
            this.menuItem_ConBAOBS = new System.Windows.Forms.MenuItem();
            this.menuItem_ConRAOBS = new System.Windows.Forms.MenuItem();
            this.menuItem_ConDAM = new System.Windows.Forms.MenuItem();
            this.menuItem_ConDAT = new System.Windows.Forms.MenuItem();
            this.menuItem_ConPLT = new System.Windows.Forms.MenuItem();
            this.menuItem_ConBASIN1 = new System.Windows.Forms.MenuItem();
            this.menuItem_ConCHANN1 = new System.Windows.Forms.MenuItem();
            this.menuItem_REP = new System.Windows.Forms.MenuItem();
            this.menuItem_ConOU2 = new System.Windows.Forms.MenuItem();
            this.menuItem_ConOU1 = new System.Windows.Forms.MenuItem();
            this.menuItem_ConCHAQ = new System.Windows.Forms.MenuItem();
            this.menuItem_ConSUBQ = new System.Windows.Forms.MenuItem();
            this.menuItem_ConOPT = new System.Windows.Forms.MenuItem();
            this.menuItem_ConBLC = new System.Windows.Forms.MenuItem();
            this.comboBox_TimeInterval = new DRARODOR.Controls.Default.DefaultComboBox();
            this.menuItem_ConREP = new System.Windows.Forms.MenuItem();
            this.comboBox_waterSystem = new DRARODOR.Controls.Default.DefaultComboBox();
            this.comboBox_DamName = new DRARODOR.Controls.Default.DefaultComboBox();
            this.comboBox_ImitationMode = new DRARODOR.Controls.Default.DefaultComboBox();
            this.comboBox_AnalysisType = new DRARODOR.Controls.Default.DefaultComboBox();
            this.contextMenu_ShowFile_Con = new System.Windows.Forms.ContextMenu();
            this.menuItem_ConExcel = new System.Windows.Forms.MenuItem();
            this.menuItem_ConGRP = new System.Windows.Forms.MenuItem();
            this.menuItem_ConGSB = new System.Windows.Forms.MenuItem();
            this.menuItem_ConOUT = new System.Windows.Forms.MenuItem();
            this.textBox_Description = new Microsoft.International.Windows.Forms.KoreanAutoCompleteTextBox();
            this.defaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.comboBox_Is = new DRARODOR.Controls.Default.DefaultComboBox();
            this.menuItem_OUT = new System.Windows.Forms.MenuItem();
            this.menuItem_GSB = new System.Windows.Forms.MenuItem();
            this.contextMenu_Open = new System.Windows.Forms.ContextMenu();
            this.menuItem_Ndam = new System.Windows.Forms.MenuItem();
            this.menuItem_All = new System.Windows.Forms.MenuItem();
            this.menuItem_Total = new System.Windows.Forms.MenuItem();
            this.contextMenu_Save = new System.Windows.Forms.ContextMenu();
            this.menuItem_SaveAs = new System.Windows.Forms.MenuItem();
            this.contextMenu_DataSelect = new System.Windows.Forms.ContextMenu();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.menuItem_GRP = new System.Windows.Forms.MenuItem();
            this.menuItem_Excel = new System.Windows.Forms.MenuItem();
            this.contextMenu_ShowFile = new System.Windows.Forms.ContextMenu();
            this.menuItem_Result = new System.Windows.Forms.MenuItem();
            this.progressStatusBar = new DRARODOR.Controls.ProgressStatusBar();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.파일FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.열기CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.저장ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.저장ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.다른이름으로저장ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.수행ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.모든댐분석결과출력ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.도구TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.옵션OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.비밀번호변경PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.사용자댐설정DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.사용자관리UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.블럭파일관리BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.하도및소유역별외부유입량입력ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.모식도유역도관리ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.최적화옵션TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.라바댐높이지정ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.유량보정계수설정CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.창WToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.바둑판식배열ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.계단식배열ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.도움말HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.정보ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.내용ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.업데이트ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.toolBarButton_Open = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Save = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Sep00 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Search = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_ShowFile = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_OptSave = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Diagram = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Run = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Stop = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Sep01 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_WaterGate = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_BaseFlow = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_DischargePattern = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Parameter = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Connection = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Effect = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Sep02 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_fldWav = new System.Windows.Forms.ToolBarButton();
            this.numberBox_TotalHour = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Description)).BeginInit();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberBox_TotalHour)).BeginInit();
            this.SuspendLayout();
            // 
            // menuItem_HotOption
            // 
            this.menuItem_HotOption.Index = 5;
            this.menuItem_HotOption.Shortcut = System.Windows.Forms.Shortcut.F10;
            this.menuItem_HotOption.Text = "설정(&I)";
            // 
            // menuItem_BLC
            // 
            this.menuItem_BLC.Index = 6;
            this.menuItem_BLC.Text = "BLC 파일출력";
            this.menuItem_BLC.Click += new System.EventHandler(this.menuItem_BLC_Click);
            // 
            // menuItem_HotRun
            // 
            this.menuItem_HotRun.Index = 4;
            this.menuItem_HotRun.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.menuItem_HotRun.Text = "수행(&R)";
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 0;
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 10;
            this.toolTip.ReshowDelay = 0;
            this.toolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip_Popup);
            // 
            // button_Year
            // 
            this.button_Year.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Year.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Year.FocusRectangleEnabled = true;
            this.button_Year.Image = null;
            this.button_Year.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Year.ImageBorderColor = System.Drawing.Color.White;
            this.button_Year.ImageBorderEnabled = false;
            this.button_Year.ImageDropShadow = false;
            this.button_Year.ImageFocused = null;
            this.button_Year.ImageInactive = null;
            this.button_Year.ImageMouseOver = null;
            this.button_Year.ImageNormal = global::COSFIM.Forms.Properties.Resources.new1;
            this.button_Year.ImagePressed = null;
            this.button_Year.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Year.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Year.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Year.Location = new System.Drawing.Point(330, 208);
            this.button_Year.Margin = new System.Windows.Forms.Padding(4);
            this.button_Year.Name = "button_Year";
            this.button_Year.OffsetPressedContent = true;
            this.button_Year.Size = new System.Drawing.Size(126, 34);
            this.button_Year.StretchImage = false;
            this.button_Year.TabIndex = 82;
            this.button_Year.Text = "초기화";
            this.button_Year.TextDropShadow = true;
            this.toolTip.SetToolTip(this.button_Year, "모의 시간을 현재시간으로 초기화 합니다.");
            this.button_Year.Click += new System.EventHandler(this.button_Year_Click);
            // 
            // button_Expand
            // 
            this.button_Expand.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Expand.FocusRectangleEnabled = true;
            this.button_Expand.Image = null;
            this.button_Expand.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Expand.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Expand.ImageBorderEnabled = false;
            this.button_Expand.ImageDropShadow = false;
            this.button_Expand.ImageFocused = null;
            this.button_Expand.ImageInactive = null;
            this.button_Expand.ImageMouseOver = null;
            this.button_Expand.ImageNormal = global::COSFIM.Forms.Properties.Resources.expand;
            this.button_Expand.ImagePressed = null;
            this.button_Expand.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Expand.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Expand.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Expand.Location = new System.Drawing.Point(490, 86);
            this.button_Expand.Margin = new System.Windows.Forms.Padding(4);
            this.button_Expand.Name = "button_Expand";
            this.button_Expand.OffsetPressedContent = true;
            this.button_Expand.Size = new System.Drawing.Size(102, 34);
            this.button_Expand.StretchImage = false;
            this.button_Expand.TabIndex = 86;
            this.button_Expand.Text = "확장";
            this.button_Expand.TextDropShadow = true;
            this.toolTip.SetToolTip(this.button_Expand, "설명 텍스트 박스를 확장 합니다.");
            this.button_Expand.Click += new System.EventHandler(this.button_Expand_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Sienna;
            this.label2.Location = new System.Drawing.Point(6, 134);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 18);
            this.label2.TabIndex = 68;
            this.label2.Text = "수계 :";
            this.toolTip.SetToolTip(this.label2, "수계를 설정 합니다.");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Sienna;
            this.label3.Location = new System.Drawing.Point(6, 172);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 18);
            this.label3.TabIndex = 67;
            this.label3.Text = "구분 :";
            this.toolTip.SetToolTip(this.label3, "모의 수계의 구분을 설정 합니다.");
            // 
            // defaultLabel5
            // 
            this.defaultLabel5.AutoSize = true;
            this.defaultLabel5.ForeColor = System.Drawing.Color.Sienna;
            this.defaultLabel5.Location = new System.Drawing.Point(170, 172);
            this.defaultLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.defaultLabel5.Name = "defaultLabel5";
            this.defaultLabel5.Size = new System.Drawing.Size(98, 18);
            this.defaultLabel5.TabIndex = 69;
            this.defaultLabel5.Text = "모의 유형 :";
            this.toolTip.SetToolTip(this.defaultLabel5, "모의 유형을 설정 합니다.");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Sienna;
            this.label6.Location = new System.Drawing.Point(341, 254);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 18);
            this.label6.TabIndex = 71;
            this.label6.Text = "총연산시간";
            this.toolTip.SetToolTip(this.label6, "총연산 시간을 설정 합니다. 최대 : 10분_158시간, 30분_475시간, 60분_950시간, 일_22800시간 ");
            // 
            // defaultLabel1
            // 
            this.defaultLabel1.AutoSize = true;
            this.defaultLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.defaultLabel1.Location = new System.Drawing.Point(388, 134);
            this.defaultLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.defaultLabel1.Name = "defaultLabel1";
            this.defaultLabel1.Size = new System.Drawing.Size(98, 18);
            this.defaultLabel1.TabIndex = 73;
            this.defaultLabel1.Text = "분석 유형 :";
            this.toolTip.SetToolTip(this.defaultLabel1, "분석 유형을 설정 합니다.");
            // 
            // DefaultLabel6
            // 
            this.DefaultLabel6.AutoSize = true;
            this.DefaultLabel6.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel6.Location = new System.Drawing.Point(388, 172);
            this.DefaultLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DefaultLabel6.Name = "DefaultLabel6";
            this.DefaultLabel6.Size = new System.Drawing.Size(98, 18);
            this.DefaultLabel6.TabIndex = 72;
            this.DefaultLabel6.Text = "적용 권역 :";
            this.toolTip.SetToolTip(this.DefaultLabel6, "적용 권역을 설정 합니다.");
            // 
            // button_FormClose
            // 
            this.button_FormClose.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_FormClose.FocusRectangleEnabled = true;
            this.button_FormClose.Image = null;
            this.button_FormClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_FormClose.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_FormClose.ImageBorderEnabled = false;
            this.button_FormClose.ImageDropShadow = false;
            this.button_FormClose.ImageFocused = null;
            this.button_FormClose.ImageInactive = null;
            this.button_FormClose.ImageMouseOver = null;
            this.button_FormClose.ImageNormal = global::COSFIM.Forms.Properties.Resources.delete;
            this.button_FormClose.ImagePressed = null;
            this.button_FormClose.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_FormClose.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_FormClose.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_FormClose.Location = new System.Drawing.Point(468, 208);
            this.button_FormClose.Margin = new System.Windows.Forms.Padding(4);
            this.button_FormClose.Name = "button_FormClose";
            this.button_FormClose.OffsetPressedContent = true;
            this.button_FormClose.Size = new System.Drawing.Size(126, 34);
            this.button_FormClose.StretchImage = false;
            this.button_FormClose.TabIndex = 81;
            this.button_FormClose.Text = "창닫기";
            this.button_FormClose.TextDropShadow = true;
            this.toolTip.SetToolTip(this.button_FormClose, "열려 있는 모든 창을 닫습니다.(F4)");
            this.button_FormClose.Click += new System.EventHandler(this.button_FormClose_Click);
            // 
            // defaultLabel3
            // 
            this.defaultLabel3.AutoSize = true;
            this.defaultLabel3.ForeColor = System.Drawing.Color.Sienna;
            this.defaultLabel3.Location = new System.Drawing.Point(170, 134);
            this.defaultLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.defaultLabel3.Name = "defaultLabel3";
            this.defaultLabel3.Size = new System.Drawing.Size(98, 18);
            this.defaultLabel3.TabIndex = 74;
            this.defaultLabel3.Text = "분석 단위 :";
            this.toolTip.SetToolTip(this.defaultLabel3, "분석 단위(분)를 설정 합니다.");
            // 
            // timePicker_Start
            // 
            this.timePicker_Start.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.timePicker_Start.ForeColor = System.Drawing.Color.Sienna;
            this.timePicker_Start.Location = new System.Drawing.Point(2, 206);
            this.timePicker_Start.Margin = new System.Windows.Forms.Padding(6);
            this.timePicker_Start.Name = "timePicker_Start";
            this.timePicker_Start.SimpleDateTime = new DRARODOR.Data.SimpleDateTime(new System.DateTime(2008, 1, 11, 20, 0, 0, 0));
            this.timePicker_Start.Size = new System.Drawing.Size(320, 36);
            this.timePicker_Start.TabIndex = 84;
            this.timePicker_Start.TimeInteval = 60;
            this.timePicker_Start.Title = "시작";
            this.toolTip.SetToolTip(this.timePicker_Start, "모의 시작 시간을 설정 합니다.");
            this.timePicker_Start.ValueChanged += new System.EventHandler(this.timePicker_Start_ValueChanged);
            this.timePicker_Start.ControlChanged += new System.EventHandler(this.timePicker_Start_ControlChanged);
            // 
            // timePicker_Current
            // 
            this.timePicker_Current.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.timePicker_Current.ForeColor = System.Drawing.Color.Sienna;
            this.timePicker_Current.Location = new System.Drawing.Point(2, 242);
            this.timePicker_Current.Margin = new System.Windows.Forms.Padding(6);
            this.timePicker_Current.Name = "timePicker_Current";
            this.timePicker_Current.SimpleDateTime = new DRARODOR.Data.SimpleDateTime(new System.DateTime(2008, 1, 11, 20, 0, 0, 0));
            this.timePicker_Current.Size = new System.Drawing.Size(320, 36);
            this.timePicker_Current.TabIndex = 83;
            this.timePicker_Current.TimeInteval = 60;
            this.timePicker_Current.Title = "현재";
            this.toolTip.SetToolTip(this.timePicker_Current, "모의 현재 시간을 설정 합니다.");
            this.timePicker_Current.ValueChanged += new System.EventHandler(this.timePicker_Current_ValueChanged);
            // 
            // menuItem_HotDiagram
            // 
            this.menuItem_HotDiagram.Index = 3;
            this.menuItem_HotDiagram.Shortcut = System.Windows.Forms.Shortcut.F3;
            this.menuItem_HotDiagram.Text = "모식도(&A)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Sienna;
            this.label7.Location = new System.Drawing.Point(548, 254);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 18);
            this.label7.TabIndex = 70;
            this.label7.Text = "시간";
            // 
            // menuItem_HotSearch
            // 
            this.menuItem_HotSearch.Index = 2;
            this.menuItem_HotSearch.Shortcut = System.Windows.Forms.Shortcut.F6;
            this.menuItem_HotSearch.Text = "검색(&D)";
            // 
            // defaultLabel4
            // 
            this.defaultLabel4.AutoSize = true;
            this.defaultLabel4.ForeColor = System.Drawing.Color.Sienna;
            this.defaultLabel4.Location = new System.Drawing.Point(6, 94);
            this.defaultLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.defaultLabel4.Name = "defaultLabel4";
            this.defaultLabel4.Size = new System.Drawing.Size(56, 18);
            this.defaultLabel4.TabIndex = 65;
            this.defaultLabel4.Text = "설명 :";
            // 
            // menuItem_HotSave
            // 
            this.menuItem_HotSave.Index = 1;
            this.menuItem_HotSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.menuItem_HotSave.Text = "저장(&S)";
            // 
            // menuItem_BASEFL
            // 
            this.menuItem_BASEFL.Index = 11;
            this.menuItem_BASEFL.Text = "BASEFL.DAT 파일출력";
            this.menuItem_BASEFL.Click += new System.EventHandler(this.menuItem_BASEFL_Click);
            // 
            // menuItem_BAOBS
            // 
            this.menuItem_BAOBS.Index = 10;
            this.menuItem_BAOBS.Text = "BAOBS.DAT 파일출력";
            this.menuItem_BAOBS.Click += new System.EventHandler(this.menuItem_BAOBS_Click);
            // 
            // menuItem_RAOBS
            // 
            this.menuItem_RAOBS.Index = 9;
            this.menuItem_RAOBS.Text = "RAOBS.DAT 파일출력";
            this.menuItem_RAOBS.Click += new System.EventHandler(this.menuItem_RAOBS_Click);
            // 
            // menuItem_DAT
            // 
            this.menuItem_DAT.Index = 8;
            this.menuItem_DAT.Text = "DAT 파일출력";
            this.menuItem_DAT.Click += new System.EventHandler(this.menuItem_DAT_Click);
            // 
            // menuItem_OPT
            // 
            this.menuItem_OPT.Index = 7;
            this.menuItem_OPT.Text = "OPT 파일출력";
            this.menuItem_OPT.Click += new System.EventHandler(this.menuItem_OPT_Click);
            // 
            // menuItem_PLT
            // 
            this.menuItem_PLT.Index = 12;
            this.menuItem_PLT.Text = "PLT 파일출력";
            this.menuItem_PLT.Click += new System.EventHandler(this.menuItem_PLT_Click);
            // 
            // menuItem_BASIN1
            // 
            this.menuItem_BASIN1.Index = 13;
            this.menuItem_BASIN1.Text = "Basin1.OU 파일출력";
            this.menuItem_BASIN1.Click += new System.EventHandler(this.menuItem_BASIN1_Click);
            // 
            // menuItem_CHANN1
            // 
            this.menuItem_CHANN1.Index = 14;
            this.menuItem_CHANN1.Text = "Chann1.OU 파일출력";
            this.menuItem_CHANN1.Click += new System.EventHandler(this.menuItem_CHANN1_Click);
            // 
            // menuItem_HotOpen
            // 
            this.menuItem_HotOpen.Index = 0;
            this.menuItem_HotOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.menuItem_HotOpen.Text = "열기(&O)";
            // 
            // contextMenu_HotKey
            // 
            this.contextMenu_HotKey.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_HotOpen,
            this.menuItem_HotSave,
            this.menuItem_HotSearch,
            this.menuItem_HotDiagram,
            this.menuItem_HotRun,
            this.menuItem_HotOption});
            // 
            // menuItem_DSM
            // 
            this.menuItem_DSM.Index = 17;
            this.menuItem_DSM.Text = "DSM 파일 출력";
            this.menuItem_DSM.Click += new System.EventHandler(this.menuItem_DSM_Click);
            // 
            // menuItem_CHAQ
            // 
            this.menuItem_CHAQ.Index = 16;
            this.menuItem_CHAQ.Text = "CHA-Q.OUT 파일출력";
            this.menuItem_CHAQ.Click += new System.EventHandler(this.menuItem_CHAQ_Click);
            // 
            // menuItem_SUBQ
            // 
            this.menuItem_SUBQ.Index = 15;
            this.menuItem_SUBQ.Text = "SUB-Q.OUT 파일출력";
            this.menuItem_SUBQ.Click += new System.EventHandler(this.menuItem_SUBQ_Click);
            // 
            // menuItem_ConBASEFL
            // 
            this.menuItem_ConBASEFL.Index = 11;
            this.menuItem_ConBASEFL.Text = "BASEFL.DAT 파일출력";
            this.menuItem_ConBASEFL.Click += new System.EventHandler(this.menuItem_BASEFL_Click);
            // 
            // menuItem_ConBAOBS
            // 
            this.menuItem_ConBAOBS.Index = 10;
            this.menuItem_ConBAOBS.Text = "BAOBS.DAT 파일출력";
            this.menuItem_ConBAOBS.Click += new System.EventHandler(this.menuItem_BAOBS_Click);
            // 
            // menuItem_ConRAOBS
            // 
            this.menuItem_ConRAOBS.Index = 9;
            this.menuItem_ConRAOBS.Text = "RAOBS.DAT 파일출력";
            this.menuItem_ConRAOBS.Click += new System.EventHandler(this.menuItem_RAOBS_Click);
            // 
            // menuItem_ConDAM
            // 
            this.menuItem_ConDAM.Index = 8;
            this.menuItem_ConDAM.Text = "DAM 파일출력";
            this.menuItem_ConDAM.Click += new System.EventHandler(this.menuItem_ConDAM_Click);
            // 
            // menuItem_ConDAT
            // 
            this.menuItem_ConDAT.Index = 7;
            this.menuItem_ConDAT.Text = "DAT 파일출력";
            this.menuItem_ConDAT.Click += new System.EventHandler(this.menuItem_DAT_Click);
            // 
            // menuItem_ConPLT
            // 
            this.menuItem_ConPLT.Index = 12;
            this.menuItem_ConPLT.Text = "PLT 파일출력";
            this.menuItem_ConPLT.Click += new System.EventHandler(this.menuItem_PLT_Click);
            // 
            // menuItem_ConBASIN1
            // 
            this.menuItem_ConBASIN1.Index = 13;
            this.menuItem_ConBASIN1.Text = "Basin1.OU 파일출력";
            this.menuItem_ConBASIN1.Click += new System.EventHandler(this.menuItem_BASIN1_Click);
            // 
            // menuItem_ConCHANN1
            // 
            this.menuItem_ConCHANN1.Index = 14;
            this.menuItem_ConCHANN1.Text = "Chann1.OU 파일출력";
            this.menuItem_ConCHANN1.Click += new System.EventHandler(this.menuItem_CHANN1_Click);
            // 
            // menuItem_REP
            // 
            this.menuItem_REP.Index = 5;
            this.menuItem_REP.Text = "REP 파일출력";
            this.menuItem_REP.Click += new System.EventHandler(this.menuItem_REP_Click);
            // 
            // menuItem_ConOU2
            // 
            this.menuItem_ConOU2.Index = 18;
            this.menuItem_ConOU2.Text = "OU2 파일출력";
            this.menuItem_ConOU2.Click += new System.EventHandler(this.menuItem_ConOU2_Click);
            // 
            // menuItem_ConOU1
            // 
            this.menuItem_ConOU1.Index = 17;
            this.menuItem_ConOU1.Text = "OU1 파일출력";
            this.menuItem_ConOU1.Click += new System.EventHandler(this.menuItem_ConOU1_Click);
            // 
            // menuItem_ConCHAQ
            // 
            this.menuItem_ConCHAQ.Index = 16;
            this.menuItem_ConCHAQ.Text = "CHA-Q.OUT 파일출력";
            this.menuItem_ConCHAQ.Click += new System.EventHandler(this.menuItem_CHAQ_Click);
            // 
            // menuItem_ConSUBQ
            // 
            this.menuItem_ConSUBQ.Index = 15;
            this.menuItem_ConSUBQ.Text = "SUB-Q.OUT 파일출력";
            this.menuItem_ConSUBQ.Click += new System.EventHandler(this.menuItem_SUBQ_Click);
            // 
            // menuItem_ConOPT
            // 
            this.menuItem_ConOPT.Index = 6;
            this.menuItem_ConOPT.Text = "OPT 파일출력";
            this.menuItem_ConOPT.Click += new System.EventHandler(this.menuItem_OPT_Click);
            // 
            // menuItem_ConBLC
            // 
            this.menuItem_ConBLC.Index = 5;
            this.menuItem_ConBLC.Text = "BLC 파일출력";
            this.menuItem_ConBLC.Click += new System.EventHandler(this.menuItem_BLC_Click);
            // 
            // comboBox_TimeInterval
            // 
            this.comboBox_TimeInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            defaultComboBoxItem1.Label = "10분";
            defaultComboBoxItem1.Value = 10;
            defaultComboBoxItem2.Label = "30분";
            defaultComboBoxItem2.Value = 30;
            defaultComboBoxItem3.Label = "60분";
            defaultComboBoxItem3.Value = 60;
            defaultComboBoxItem4.Label = "24시간";
            defaultComboBoxItem4.Value = 1440;
            this.comboBox_TimeInterval.Items.AddRange(new DRARODOR.Controls.Default.DefaultComboBoxItem[] {
            defaultComboBoxItem1,
            defaultComboBoxItem2,
            defaultComboBoxItem3,
            defaultComboBoxItem4});
            this.comboBox_TimeInterval.Location = new System.Drawing.Point(271, 128);
            this.comboBox_TimeInterval.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_TimeInterval.Name = "comboBox_TimeInterval";
            this.comboBox_TimeInterval.Size = new System.Drawing.Size(102, 26);
            this.comboBox_TimeInterval.TabIndex = 78;
            this.comboBox_TimeInterval.SelectedIndexChanged += new System.EventHandler(this.comboBox_TimeInterval_SelectedIndexChanged);
            // 
            // menuItem_ConREP
            // 
            this.menuItem_ConREP.Index = 4;
            this.menuItem_ConREP.Text = "REP 파일출력";
            this.menuItem_ConREP.Click += new System.EventHandler(this.menuItem_REP_Click);
            // 
            // comboBox_waterSystem
            // 
            this.comboBox_waterSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_waterSystem.Location = new System.Drawing.Point(62, 128);
            this.comboBox_waterSystem.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_waterSystem.Name = "comboBox_waterSystem";
            this.comboBox_waterSystem.Size = new System.Drawing.Size(94, 26);
            this.comboBox_waterSystem.TabIndex = 80;
            this.comboBox_waterSystem.SelectedIndexChanged += new System.EventHandler(this.comboBox_waterSystem_SelectedIndexChanged);
            // 
            // comboBox_DamName
            // 
            this.comboBox_DamName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DamName.Location = new System.Drawing.Point(62, 166);
            this.comboBox_DamName.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_DamName.Name = "comboBox_DamName";
            this.comboBox_DamName.Size = new System.Drawing.Size(94, 26);
            this.comboBox_DamName.TabIndex = 79;
            this.comboBox_DamName.SelectedIndexChanged += new System.EventHandler(this.comboBox_DamName_SelectedIndexChanged);
            // 
            // comboBox_ImitationMode
            // 
            this.comboBox_ImitationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            defaultComboBoxItem5.Label = "단독";
            defaultComboBoxItem5.Value = 0;
            defaultComboBoxItem6.Label = "수계 전체";
            defaultComboBoxItem6.Value = 1;
            defaultComboBoxItem7.Label = "모의 연계";
            defaultComboBoxItem7.Value = 2;
            defaultComboBoxItem8.Label = "연속 모의";
            defaultComboBoxItem8.Value = 3;
            this.comboBox_ImitationMode.Items.AddRange(new DRARODOR.Controls.Default.DefaultComboBoxItem[] {
            defaultComboBoxItem5,
            defaultComboBoxItem6,
            defaultComboBoxItem7,
            defaultComboBoxItem8});
            this.comboBox_ImitationMode.Location = new System.Drawing.Point(271, 166);
            this.comboBox_ImitationMode.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_ImitationMode.Name = "comboBox_ImitationMode";
            this.comboBox_ImitationMode.Size = new System.Drawing.Size(102, 26);
            this.comboBox_ImitationMode.TabIndex = 75;
            this.comboBox_ImitationMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_ImitationMode_SelectedIndexChanged);
            // 
            // comboBox_AnalysisType
            // 
            this.comboBox_AnalysisType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            defaultComboBoxItem9.Label = "예측";
            defaultComboBoxItem9.Value = 0;
            defaultComboBoxItem10.Label = "자동보정";
            defaultComboBoxItem10.Value = 1;
            defaultComboBoxItem11.Label = "모의운영";
            defaultComboBoxItem11.Value = 2;
            this.comboBox_AnalysisType.Items.AddRange(new DRARODOR.Controls.Default.DefaultComboBoxItem[] {
            defaultComboBoxItem9,
            defaultComboBoxItem10,
            defaultComboBoxItem11});
            this.comboBox_AnalysisType.Location = new System.Drawing.Point(490, 128);
            this.comboBox_AnalysisType.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_AnalysisType.Name = "comboBox_AnalysisType";
            this.comboBox_AnalysisType.Size = new System.Drawing.Size(102, 26);
            this.comboBox_AnalysisType.TabIndex = 76;
            this.comboBox_AnalysisType.SelectedIndexChanged += new System.EventHandler(this.comboBox_AnalysisType_SelectedIndexChanged);
            // 
            // contextMenu_ShowFile_Con
            // 
            this.contextMenu_ShowFile_Con.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_ConExcel,
            this.menuItem_ConGRP,
            this.menuItem_ConGSB,
            this.menuItem_ConOUT,
            this.menuItem_ConREP,
            this.menuItem_ConBLC,
            this.menuItem_ConOPT,
            this.menuItem_ConDAT,
            this.menuItem_ConDAM,
            this.menuItem_ConRAOBS,
            this.menuItem_ConBAOBS,
            this.menuItem_ConBASEFL,
            this.menuItem_ConPLT,
            this.menuItem_ConBASIN1,
            this.menuItem_ConCHANN1,
            this.menuItem_ConSUBQ,
            this.menuItem_ConCHAQ,
            this.menuItem_ConOU1,
            this.menuItem_ConOU2});
            // 
            // menuItem_ConExcel
            // 
            this.menuItem_ConExcel.Index = 0;
            this.menuItem_ConExcel.Text = "엑셀파일출력";
            this.menuItem_ConExcel.Click += new System.EventHandler(this.menuItem_Excel_Click);
            // 
            // menuItem_ConGRP
            // 
            this.menuItem_ConGRP.Index = 1;
            this.menuItem_ConGRP.Text = "GRP 파일출력";
            this.menuItem_ConGRP.Click += new System.EventHandler(this.menuItem_GRP_Click);
            // 
            // menuItem_ConGSB
            // 
            this.menuItem_ConGSB.Index = 2;
            this.menuItem_ConGSB.Text = "GSB 파일출력";
            this.menuItem_ConGSB.Click += new System.EventHandler(this.menuItem_GSB_Click);
            // 
            // menuItem_ConOUT
            // 
            this.menuItem_ConOUT.Index = 3;
            this.menuItem_ConOUT.Text = "OUT 파일출력";
            this.menuItem_ConOUT.Click += new System.EventHandler(this.menuItem_OUT_Click);
            // 
            // textBox_Description
            // 
            this.textBox_Description.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Description.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Description.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox_Description.Location = new System.Drawing.Point(62, 90);
            this.textBox_Description.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Description.Name = "textBox_Description";
            this.textBox_Description.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Description.Size = new System.Drawing.Size(416, 28);
            this.textBox_Description.SupportType = Microsoft.International.Windows.SupportType.CharsetSubset;
            this.textBox_Description.TabIndex = 66;
            this.textBox_Description.TextChanged += new System.EventHandler(this.defaultTextBox_Description_TextChanged);
            // 
            // defaultLabel2
            // 
            this.defaultLabel2.AutoSize = true;
            this.defaultLabel2.ForeColor = System.Drawing.Color.Sienna;
            this.defaultLabel2.Location = new System.Drawing.Point(16, 152);
            this.defaultLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.defaultLabel2.Name = "defaultLabel2";
            this.defaultLabel2.Size = new System.Drawing.Size(0, 18);
            this.defaultLabel2.TabIndex = 64;
            // 
            // comboBox_Is
            // 
            this.comboBox_Is.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            defaultComboBoxItem12.Label = "전체";
            defaultComboBoxItem12.Value = 0;
            defaultComboBoxItem13.Label = "중권역별";
            defaultComboBoxItem13.Value = 1;
            this.comboBox_Is.Items.AddRange(new DRARODOR.Controls.Default.DefaultComboBoxItem[] {
            defaultComboBoxItem12,
            defaultComboBoxItem13});
            this.comboBox_Is.Location = new System.Drawing.Point(490, 166);
            this.comboBox_Is.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_Is.Name = "comboBox_Is";
            this.comboBox_Is.Size = new System.Drawing.Size(102, 26);
            this.comboBox_Is.TabIndex = 77;
            this.comboBox_Is.SelectedIndexChanged += new System.EventHandler(this.comboBox_Is_SelectedIndexChanged);
            // 
            // menuItem_OUT
            // 
            this.menuItem_OUT.Index = 4;
            this.menuItem_OUT.Text = "OUT 파일출력";
            this.menuItem_OUT.Click += new System.EventHandler(this.menuItem_OUT_Click);
            // 
            // menuItem_GSB
            // 
            this.menuItem_GSB.Index = 3;
            this.menuItem_GSB.Text = "GSB 파일출력";
            this.menuItem_GSB.Click += new System.EventHandler(this.menuItem_GSB_Click);
            // 
            // contextMenu_Open
            // 
            this.contextMenu_Open.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_Ndam,
            this.menuItem_All,
            this.menuItem_Total});
            // 
            // menuItem_Ndam
            // 
            this.menuItem_Ndam.Index = 0;
            this.menuItem_Ndam.Text = "최종수행읽기";
            this.menuItem_Ndam.Click += new System.EventHandler(this.menuItem_Ndam_Click);
            // 
            // menuItem_All
            // 
            this.menuItem_All.Index = 1;
            this.menuItem_All.Text = "현재수계읽기";
            this.menuItem_All.Click += new System.EventHandler(this.menuItem_All_Click);
            // 
            // menuItem_Total
            // 
            this.menuItem_Total.Index = 2;
            this.menuItem_Total.Text = "전체수계읽기";
            this.menuItem_Total.Click += new System.EventHandler(this.menuItem_Total_Click);
            // 
            // contextMenu_Save
            // 
            this.contextMenu_Save.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_SaveAs});
            // 
            // menuItem_SaveAs
            // 
            this.menuItem_SaveAs.Index = 0;
            this.menuItem_SaveAs.Text = "다른 이름으로 저장";
            this.menuItem_SaveAs.Click += new System.EventHandler(this.menuItem_SaveAs_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.White;
            this.imageList.Images.SetKeyName(0, "open.png");
            this.imageList.Images.SetKeyName(1, "save.png");
            this.imageList.Images.SetKeyName(2, "zoom.png");
            this.imageList.Images.SetKeyName(3, "book.png");
            this.imageList.Images.SetKeyName(4, "db.PNG");
            this.imageList.Images.SetKeyName(5, "diagram.png");
            this.imageList.Images.SetKeyName(6, "run.png");
            this.imageList.Images.SetKeyName(7, "exit.png");
            this.imageList.Images.SetKeyName(8, "watergate.gif");
            this.imageList.Images.SetKeyName(9, "baseflow.gif");
            this.imageList.Images.SetKeyName(10, "discharge.gif");
            this.imageList.Images.SetKeyName(11, "properties.png");
            this.imageList.Images.SetKeyName(12, "connection.gif");
            this.imageList.Images.SetKeyName(13, "special.gif");
            this.imageList.Images.SetKeyName(14, "eff.gif");
            this.imageList.Images.SetKeyName(15, "laba.gif");
            this.imageList.Images.SetKeyName(16, "fldwav.PNG");
            // 
            // menuItem_GRP
            // 
            this.menuItem_GRP.Index = 2;
            this.menuItem_GRP.Text = "GRP 파일출력";
            this.menuItem_GRP.Click += new System.EventHandler(this.menuItem_GRP_Click);
            // 
            // menuItem_Excel
            // 
            this.menuItem_Excel.Index = 1;
            this.menuItem_Excel.Text = "엑셀파일출력";
            this.menuItem_Excel.Click += new System.EventHandler(this.menuItem_Excel_Click);
            // 
            // contextMenu_ShowFile
            // 
            this.contextMenu_ShowFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_Result,
            this.menuItem_Excel,
            this.menuItem_GRP,
            this.menuItem_GSB,
            this.menuItem_OUT,
            this.menuItem_REP,
            this.menuItem_BLC,
            this.menuItem_OPT,
            this.menuItem_DAT,
            this.menuItem_RAOBS,
            this.menuItem_BAOBS,
            this.menuItem_BASEFL,
            this.menuItem_PLT,
            this.menuItem_BASIN1,
            this.menuItem_CHANN1,
            this.menuItem_SUBQ,
            this.menuItem_CHAQ,
            this.menuItem_DSM});
            // 
            // menuItem_Result
            // 
            this.menuItem_Result.Index = 0;
            this.menuItem_Result.Text = "평가결과출력";
            this.menuItem_Result.Click += new System.EventHandler(this.menuItem_Result_Click);
            // 
            // progressStatusBar
            // 
            this.progressStatusBar.Font = new System.Drawing.Font("굴림", 9F);
            this.progressStatusBar.Location = new System.Drawing.Point(0, 288);
            this.progressStatusBar.Margin = new System.Windows.Forms.Padding(4);
            this.progressStatusBar.Name = "progressStatusBar";
            this.progressStatusBar.Size = new System.Drawing.Size(703, 33);
            this.progressStatusBar.TabIndex = 87;
            this.progressStatusBar.Value = 0;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.파일FToolStripMenuItem,
            this.도구TToolStripMenuItem,
            this.창WToolStripMenuItem,
            this.도움말HToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(9, 2, 0, 2);
            this.menuStrip.Size = new System.Drawing.Size(603, 33);
            this.menuStrip.TabIndex = 90;
            this.menuStrip.Text = "menuStrip1";
            // 
            // 파일FToolStripMenuItem
            // 
            this.파일FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.열기CToolStripMenuItem,
            this.저장ToolStripMenuItem,
            this.수행ToolStripMenuItem,
            this.모든댐분석결과출력ToolStripMenuItem});
            this.파일FToolStripMenuItem.Name = "파일FToolStripMenuItem";
            this.파일FToolStripMenuItem.Size = new System.Drawing.Size(79, 29);
            this.파일FToolStripMenuItem.Text = "파일(&F)";
            // 
            // 열기CToolStripMenuItem
            // 
            this.열기CToolStripMenuItem.Image = global::COSFIM.Forms.Properties.Resources.open;
            this.열기CToolStripMenuItem.Name = "열기CToolStripMenuItem";
            this.열기CToolStripMenuItem.Size = new System.Drawing.Size(258, 30);
            this.열기CToolStripMenuItem.Text = "열기";
            this.열기CToolStripMenuItem.Click += new System.EventHandler(this.열기CToolStripMenuItem_Click);
            // 
            // 저장ToolStripMenuItem
            // 
            this.저장ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.저장ToolStripMenuItem1,
            this.다른이름으로저장ToolStripMenuItem});
            this.저장ToolStripMenuItem.Name = "저장ToolStripMenuItem";
            this.저장ToolStripMenuItem.Size = new System.Drawing.Size(258, 30);
            this.저장ToolStripMenuItem.Text = "저장";
            // 
            // 저장ToolStripMenuItem1
            // 
            this.저장ToolStripMenuItem1.Image = global::COSFIM.Forms.Properties.Resources.save;
            this.저장ToolStripMenuItem1.Name = "저장ToolStripMenuItem1";
            this.저장ToolStripMenuItem1.Size = new System.Drawing.Size(240, 30);
            this.저장ToolStripMenuItem1.Text = "저장";
            this.저장ToolStripMenuItem1.Click += new System.EventHandler(this.저장ToolStripMenuItem_Click);
            // 
            // 다른이름으로저장ToolStripMenuItem
            // 
            this.다른이름으로저장ToolStripMenuItem.Name = "다른이름으로저장ToolStripMenuItem";
            this.다른이름으로저장ToolStripMenuItem.Size = new System.Drawing.Size(240, 30);
            this.다른이름으로저장ToolStripMenuItem.Text = "다른 이름으로 저장";
            this.다른이름으로저장ToolStripMenuItem.Click += new System.EventHandler(this.다른이름으로저장ToolStripMenuItem_Click);
            // 
            // 수행ToolStripMenuItem
            // 
            this.수행ToolStripMenuItem.Image = global::COSFIM.Forms.Properties.Resources.run;
            this.수행ToolStripMenuItem.Name = "수행ToolStripMenuItem";
            this.수행ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.수행ToolStripMenuItem.Size = new System.Drawing.Size(258, 30);
            this.수행ToolStripMenuItem.Text = "수행";
            this.수행ToolStripMenuItem.Click += new System.EventHandler(this.수행ToolStripMenuItem_Click);
            // 
            // 모든댐분석결과출력ToolStripMenuItem
            // 
            this.모든댐분석결과출력ToolStripMenuItem.Image = global::COSFIM.Forms.Properties.Resources.excel;
            this.모든댐분석결과출력ToolStripMenuItem.Name = "모든댐분석결과출력ToolStripMenuItem";
            this.모든댐분석결과출력ToolStripMenuItem.Size = new System.Drawing.Size(258, 30);
            this.모든댐분석결과출력ToolStripMenuItem.Text = "모든댐 분석결과 출력";
            this.모든댐분석결과출력ToolStripMenuItem.Click += new System.EventHandler(this.모든댐분석결과출력ToolStripMenuItem_Click);
            // 
            // 도구TToolStripMenuItem
            // 
            this.도구TToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.옵션OToolStripMenuItem,
            this.비밀번호변경PToolStripMenuItem,
            this.사용자댐설정DToolStripMenuItem,
            this.사용자관리UToolStripMenuItem,
            this.블럭파일관리BToolStripMenuItem,
            this.하도및소유역별외부유입량입력ToolStripMenuItem,
            this.모식도유역도관리ToolStripMenuItem,
            this.traceViewToolStripMenuItem,
            this.최적화옵션TToolStripMenuItem,
            this.라바댐높이지정ToolStripMenuItem,
            this.유량보정계수설정CToolStripMenuItem});
            this.도구TToolStripMenuItem.Image = global::COSFIM.Forms.Properties.Resources.properties;
            this.도구TToolStripMenuItem.Name = "도구TToolStripMenuItem";
            this.도구TToolStripMenuItem.Size = new System.Drawing.Size(96, 29);
            this.도구TToolStripMenuItem.Text = "도구(&T)";
            // 
            // 옵션OToolStripMenuItem
            // 
            this.옵션OToolStripMenuItem.Name = "옵션OToolStripMenuItem";
            this.옵션OToolStripMenuItem.Size = new System.Drawing.Size(360, 30);
            this.옵션OToolStripMenuItem.Text = "옵션(&O)";
            this.옵션OToolStripMenuItem.Click += new System.EventHandler(this.옵션OToolStripMenuItem_Click);
            // 
            // 비밀번호변경PToolStripMenuItem
            // 
            this.비밀번호변경PToolStripMenuItem.Name = "비밀번호변경PToolStripMenuItem";
            this.비밀번호변경PToolStripMenuItem.Size = new System.Drawing.Size(360, 30);
            this.비밀번호변경PToolStripMenuItem.Text = "비밀번호 변경(&P)";
            this.비밀번호변경PToolStripMenuItem.Click += new System.EventHandler(this.비밀번호변경PToolStripMenuItem_Click);
            // 
            // 사용자댐설정DToolStripMenuItem
            // 
            this.사용자댐설정DToolStripMenuItem.Name = "사용자댐설정DToolStripMenuItem";
            this.사용자댐설정DToolStripMenuItem.Size = new System.Drawing.Size(360, 30);
            this.사용자댐설정DToolStripMenuItem.Text = "사용자댐 설정(&D)";
            this.사용자댐설정DToolStripMenuItem.Click += new System.EventHandler(this.사용자댐설정DToolStripMenuItem_Click);
            // 
            // 사용자관리UToolStripMenuItem
            // 
            this.사용자관리UToolStripMenuItem.Name = "사용자관리UToolStripMenuItem";
            this.사용자관리UToolStripMenuItem.Size = new System.Drawing.Size(360, 30);
            this.사용자관리UToolStripMenuItem.Text = "사용자관리(&U)";
            this.사용자관리UToolStripMenuItem.Click += new System.EventHandler(this.사용자관리UToolStripMenuItem_Click);
            // 
            // 블럭파일관리BToolStripMenuItem
            // 
            this.블럭파일관리BToolStripMenuItem.Name = "블럭파일관리BToolStripMenuItem";
            this.블럭파일관리BToolStripMenuItem.Size = new System.Drawing.Size(360, 30);
            this.블럭파일관리BToolStripMenuItem.Text = "블럭파일관리(&B)";
            this.블럭파일관리BToolStripMenuItem.Click += new System.EventHandler(this.블럭파일관리BToolStripMenuItem_Click);
            // 
            // 하도및소유역별외부유입량입력ToolStripMenuItem
            // 
            this.하도및소유역별외부유입량입력ToolStripMenuItem.Name = "하도및소유역별외부유입량입력ToolStripMenuItem";
            this.하도및소유역별외부유입량입력ToolStripMenuItem.Size = new System.Drawing.Size(360, 30);
            this.하도및소유역별외부유입량입력ToolStripMenuItem.Text = "하도 및 소유역별 외부유입량 입력";
            this.하도및소유역별외부유입량입력ToolStripMenuItem.Click += new System.EventHandler(this.하도및소유역별외부유입량입력ToolStripMenuItem_Click);
            // 
            // 모식도유역도관리ToolStripMenuItem
            // 
            this.모식도유역도관리ToolStripMenuItem.Name = "모식도유역도관리ToolStripMenuItem";
            this.모식도유역도관리ToolStripMenuItem.Size = new System.Drawing.Size(360, 30);
            this.모식도유역도관리ToolStripMenuItem.Text = "모식도,유역도 관리";
            this.모식도유역도관리ToolStripMenuItem.Click += new System.EventHandler(this.모식도유역도관리ToolStripMenuItem_Click);
            // 
            // traceViewToolStripMenuItem
            // 
            this.traceViewToolStripMenuItem.Name = "traceViewToolStripMenuItem";
            this.traceViewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)));
            this.traceViewToolStripMenuItem.Size = new System.Drawing.Size(360, 30);
            this.traceViewToolStripMenuItem.Text = "TraceView";
            this.traceViewToolStripMenuItem.Visible = false;
            this.traceViewToolStripMenuItem.Click += new System.EventHandler(this.traceViewToolStripMenuItem_Click);
            // 
            // 최적화옵션TToolStripMenuItem
            // 
            this.최적화옵션TToolStripMenuItem.Name = "최적화옵션TToolStripMenuItem";
            this.최적화옵션TToolStripMenuItem.Size = new System.Drawing.Size(360, 30);
            this.최적화옵션TToolStripMenuItem.Text = "최적화 옵션(&T)";
            this.최적화옵션TToolStripMenuItem.Click += new System.EventHandler(this.최적화옵션TToolStripMenuItem_Click);
            // 
            // 라바댐높이지정ToolStripMenuItem
            // 
            this.라바댐높이지정ToolStripMenuItem.Image = global::COSFIM.Forms.Properties.Resources.laba;
            this.라바댐높이지정ToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.라바댐높이지정ToolStripMenuItem.Name = "라바댐높이지정ToolStripMenuItem";
            this.라바댐높이지정ToolStripMenuItem.Size = new System.Drawing.Size(360, 30);
            this.라바댐높이지정ToolStripMenuItem.Text = "라바댐 높이 지정";
            this.라바댐높이지정ToolStripMenuItem.Click += new System.EventHandler(this.라바댐높이지정ToolStripMenuItem_Click);
            // 
            // 유량보정계수설정CToolStripMenuItem
            // 
            this.유량보정계수설정CToolStripMenuItem.Image = global::COSFIM.Forms.Properties.Resources.special;
            this.유량보정계수설정CToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.유량보정계수설정CToolStripMenuItem.Name = "유량보정계수설정CToolStripMenuItem";
            this.유량보정계수설정CToolStripMenuItem.Size = new System.Drawing.Size(360, 30);
            this.유량보정계수설정CToolStripMenuItem.Text = "유량보정계수 설정(&C)";
            this.유량보정계수설정CToolStripMenuItem.Click += new System.EventHandler(this.유량보정계수설정CToolStripMenuItem_Click);
            // 
            // 창WToolStripMenuItem
            // 
            this.창WToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.바둑판식배열ToolStripMenuItem,
            this.계단식배열ToolStripMenuItem});
            this.창WToolStripMenuItem.Image = global::COSFIM.Forms.Properties.Resources.windows;
            this.창WToolStripMenuItem.Name = "창WToolStripMenuItem";
            this.창WToolStripMenuItem.Size = new System.Drawing.Size(85, 29);
            this.창WToolStripMenuItem.Text = "창(&W)";
            // 
            // 바둑판식배열ToolStripMenuItem
            // 
            this.바둑판식배열ToolStripMenuItem.Name = "바둑판식배열ToolStripMenuItem";
            this.바둑판식배열ToolStripMenuItem.Size = new System.Drawing.Size(198, 30);
            this.바둑판식배열ToolStripMenuItem.Text = "바둑판식 배열";
            this.바둑판식배열ToolStripMenuItem.Click += new System.EventHandler(this.바둑판식배열ToolStripMenuItem_Click);
            // 
            // 계단식배열ToolStripMenuItem
            // 
            this.계단식배열ToolStripMenuItem.Name = "계단식배열ToolStripMenuItem";
            this.계단식배열ToolStripMenuItem.Size = new System.Drawing.Size(198, 30);
            this.계단식배열ToolStripMenuItem.Text = "계단식 배열";
            this.계단식배열ToolStripMenuItem.Click += new System.EventHandler(this.계단식배열ToolStripMenuItem_Click);
            // 
            // 도움말HToolStripMenuItem
            // 
            this.도움말HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.정보ToolStripMenuItem,
            this.내용ToolStripMenuItem,
            this.업데이트ToolStripMenuItem});
            this.도움말HToolStripMenuItem.Image = global::COSFIM.Forms.Properties.Resources.help;
            this.도움말HToolStripMenuItem.Name = "도움말HToolStripMenuItem";
            this.도움말HToolStripMenuItem.Size = new System.Drawing.Size(117, 29);
            this.도움말HToolStripMenuItem.Text = "도움말(&H)";
            // 
            // 정보ToolStripMenuItem
            // 
            this.정보ToolStripMenuItem.Name = "정보ToolStripMenuItem";
            this.정보ToolStripMenuItem.Size = new System.Drawing.Size(221, 30);
            this.정보ToolStripMenuItem.Text = "정보(&I)";
            this.정보ToolStripMenuItem.Click += new System.EventHandler(this.정보ToolStripMenuItem_Click);
            // 
            // 내용ToolStripMenuItem
            // 
            this.내용ToolStripMenuItem.Name = "내용ToolStripMenuItem";
            this.내용ToolStripMenuItem.Size = new System.Drawing.Size(221, 30);
            this.내용ToolStripMenuItem.Text = "내용";
            this.내용ToolStripMenuItem.Click += new System.EventHandler(this.내용ToolStripMenuItem_Click);
            // 
            // 업데이트ToolStripMenuItem
            // 
            this.업데이트ToolStripMenuItem.Name = "업데이트ToolStripMenuItem";
            this.업데이트ToolStripMenuItem.Size = new System.Drawing.Size(221, 30);
            this.업데이트ToolStripMenuItem.Text = "업데이트 확인(&U)";
            this.업데이트ToolStripMenuItem.Click += new System.EventHandler(this.업데이트ToolStripMenuItem_Click);
            // 
            // toolBar
            // 
            this.toolBar.AutoSize = false;
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton_Open,
            this.toolBarButton_Save,
            this.toolBarButton_Sep00,
            this.toolBarButton_Search,
            this.toolBarButton_ShowFile,
            this.toolBarButton_OptSave,
            this.toolBarButton_Diagram,
            this.toolBarButton_Run,
            this.toolBarButton_Stop,
            this.toolBarButton_Sep01,
            this.toolBarButton_WaterGate,
            this.toolBarButton_BaseFlow,
            this.toolBarButton_DischargePattern,
            this.toolBarButton_Parameter,
            this.toolBarButton_Connection,
            this.toolBarButton_Effect,
            this.toolBarButton_Sep02,
            this.toolBarButton_fldWav});
            this.toolBar.ButtonSize = new System.Drawing.Size(20, 20);
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.imageList;
            this.toolBar.Location = new System.Drawing.Point(0, 33);
            this.toolBar.Margin = new System.Windows.Forms.Padding(4);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(603, 42);
            this.toolBar.TabIndex = 91;
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // toolBarButton_Open
            // 
            this.toolBarButton_Open.DropDownMenu = this.contextMenu_Open;
            this.toolBarButton_Open.ImageIndex = 0;
            this.toolBarButton_Open.Name = "toolBarButton_Open";
            this.toolBarButton_Open.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.toolBarButton_Open.Tag = "열기";
            this.toolBarButton_Open.ToolTipText = "기존 모의를 읽어 옵니다.";
            // 
            // toolBarButton_Save
            // 
            this.toolBarButton_Save.DropDownMenu = this.contextMenu_Save;
            this.toolBarButton_Save.ImageIndex = 1;
            this.toolBarButton_Save.Name = "toolBarButton_Save";
            this.toolBarButton_Save.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.toolBarButton_Save.Tag = "저장";
            this.toolBarButton_Save.ToolTipText = "현재 모의를 저장 합니다.";
            // 
            // toolBarButton_Sep00
            // 
            this.toolBarButton_Sep00.Name = "toolBarButton_Sep00";
            this.toolBarButton_Sep00.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton_Search
            // 
            this.toolBarButton_Search.ImageIndex = 2;
            this.toolBarButton_Search.Name = "toolBarButton_Search";
            this.toolBarButton_Search.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.toolBarButton_Search.Tag = "검색";
            this.toolBarButton_Search.ToolTipText = "수문자료를 검색 합니다.";
            // 
            // toolBarButton_ShowFile
            // 
            this.toolBarButton_ShowFile.ImageIndex = 3;
            this.toolBarButton_ShowFile.Name = "toolBarButton_ShowFile";
            this.toolBarButton_ShowFile.Tag = "출력";
            this.toolBarButton_ShowFile.ToolTipText = "파일을 출력 합니다.";
            // 
            // toolBarButton_OptSave
            // 
            this.toolBarButton_OptSave.ImageIndex = 4;
            this.toolBarButton_OptSave.Name = "toolBarButton_OptSave";
            this.toolBarButton_OptSave.Tag = "Opt저장";
            this.toolBarButton_OptSave.ToolTipText = "Opt파일을 데이터베이스에 저장합니다.";
            // 
            // toolBarButton_Diagram
            // 
            this.toolBarButton_Diagram.ImageIndex = 5;
            this.toolBarButton_Diagram.Name = "toolBarButton_Diagram";
            this.toolBarButton_Diagram.Tag = "모식도";
            this.toolBarButton_Diagram.ToolTipText = "모식도 화면을 보입니다.";
            // 
            // toolBarButton_Run
            // 
            this.toolBarButton_Run.ImageIndex = 6;
            this.toolBarButton_Run.Name = "toolBarButton_Run";
            this.toolBarButton_Run.Tag = "수행";
            this.toolBarButton_Run.ToolTipText = "모형을 수행 합니다.(F5, 마우스 우클릭)";
            // 
            // toolBarButton_Stop
            // 
            this.toolBarButton_Stop.ImageIndex = 7;
            this.toolBarButton_Stop.Name = "toolBarButton_Stop";
            this.toolBarButton_Stop.Tag = "취소";
            this.toolBarButton_Stop.ToolTipText = "모형을 수행을 취소 합니다.";
            this.toolBarButton_Stop.Visible = false;
            // 
            // toolBarButton_Sep01
            // 
            this.toolBarButton_Sep01.Name = "toolBarButton_Sep01";
            this.toolBarButton_Sep01.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton_WaterGate
            // 
            this.toolBarButton_WaterGate.ImageIndex = 8;
            this.toolBarButton_WaterGate.Name = "toolBarButton_WaterGate";
            this.toolBarButton_WaterGate.Tag = "수문";
            this.toolBarButton_WaterGate.ToolTipText = "예측강우를 설정 합니다.";
            // 
            // toolBarButton_BaseFlow
            // 
            this.toolBarButton_BaseFlow.ImageIndex = 9;
            this.toolBarButton_BaseFlow.Name = "toolBarButton_BaseFlow";
            this.toolBarButton_BaseFlow.Tag = "기저유량";
            this.toolBarButton_BaseFlow.ToolTipText = "기저유량을 설정 합니다.";
            // 
            // toolBarButton_DischargePattern
            // 
            this.toolBarButton_DischargePattern.ImageIndex = 10;
            this.toolBarButton_DischargePattern.Name = "toolBarButton_DischargePattern";
            this.toolBarButton_DischargePattern.Tag = "방류패턴";
            this.toolBarButton_DischargePattern.ToolTipText = "방류패턴을 설정 합니다.";
            // 
            // toolBarButton_Parameter
            // 
            this.toolBarButton_Parameter.ImageIndex = 11;
            this.toolBarButton_Parameter.Name = "toolBarButton_Parameter";
            this.toolBarButton_Parameter.Tag = "변수";
            this.toolBarButton_Parameter.ToolTipText = "매개변수를 설정 합니다.";
            // 
            // toolBarButton_Connection
            // 
            this.toolBarButton_Connection.ImageIndex = 12;
            this.toolBarButton_Connection.Name = "toolBarButton_Connection";
            this.toolBarButton_Connection.Tag = "연계";
            this.toolBarButton_Connection.ToolTipText = "연계를 설정 합니다.";
            // 
            // toolBarButton_Effect
            // 
            this.toolBarButton_Effect.ImageIndex = 14;
            this.toolBarButton_Effect.Name = "toolBarButton_Effect";
            this.toolBarButton_Effect.Tag = "조절효과";
            this.toolBarButton_Effect.ToolTipText = "조절효과를 설정 합니다.";
            // 
            // toolBarButton_Sep02
            // 
            this.toolBarButton_Sep02.Name = "toolBarButton_Sep02";
            this.toolBarButton_Sep02.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton_fldWav
            // 
            this.toolBarButton_fldWav.ImageIndex = 16;
            this.toolBarButton_fldWav.Name = "toolBarButton_fldWav";
            this.toolBarButton_fldWav.Tag = "수리모형";
            this.toolBarButton_fldWav.ToolTipText = "수리모형을 실행 합니다.";
            // 
            // numberBox_TotalHour
            // 
            this.numberBox_TotalHour.Location = new System.Drawing.Point(439, 250);
            this.numberBox_TotalHour.Margin = new System.Windows.Forms.Padding(4);
            this.numberBox_TotalHour.Maximum = new decimal(new int[] {
            29280,
            0,
            0,
            0});
            this.numberBox_TotalHour.Name = "numberBox_TotalHour";
            this.numberBox_TotalHour.Size = new System.Drawing.Size(109, 28);
            this.numberBox_TotalHour.TabIndex = 105;
            this.numberBox_TotalHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numberBox_TotalHour.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            this.numberBox_TotalHour.ValueChanged += new System.EventHandler(this.numberBox_TotalHour_ValueChanged);
            // 
            // ControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(603, 321);
            this.Controls.Add(this.numberBox_TotalHour);
            this.Controls.Add(this.progressStatusBar);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.button_Year);
            this.Controls.Add(this.button_Expand);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.defaultLabel5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.defaultLabel4);
            this.Controls.Add(this.defaultLabel1);
            this.Controls.Add(this.DefaultLabel6);
            this.Controls.Add(this.button_FormClose);
            this.Controls.Add(this.defaultLabel3);
            this.Controls.Add(this.comboBox_TimeInterval);
            this.Controls.Add(this.comboBox_waterSystem);
            this.Controls.Add(this.comboBox_DamName);
            this.Controls.Add(this.comboBox_ImitationMode);
            this.Controls.Add(this.comboBox_AnalysisType);
            this.Controls.Add(this.textBox_Description);
            this.Controls.Add(this.defaultLabel2);
            this.Controls.Add(this.comboBox_Is);
            this.Controls.Add(this.timePicker_Start);
            this.Controls.Add(this.timePicker_Current);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ControlForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "COSFIM";
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Description)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberBox_TotalHour)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
