/*
 * Main control window of the river model front end. At startup it reads each river's base files
 * and optionally logs in. Setting Connector then creates the run process, fills the water-system
 * list with the rivers the account may use, and downloads spec files. The selected river's start
 * time, total hours, time unit and description stay in step with the controls. Toolbar buttons,
 * menu items, keys, mouse clicks and the quick menu each go through their own dispatcher into
 * shared ToolBar and Menu methods. Those methods open child forms through formManager and pass
 * them the current river, riverSet or connector by index. Runs go on a background thread that
 * marshals UI work with Invoke, and file versions are compared against stored maps that Dispose
 * writes back.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using DRARODOR;
using DRARODOR.Data;
using DRARODOR.Component;
using DRARODOR.IO;
using DRARODOR.Configuration;
using DRARODOR.Compress;
using DRARODOR.Forms;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;
using DRARODOR.Process;
using QMM;
using COSFIM;
using COSFIM.Data;
using COSFIM.Model;
using COSFIM.Provider;
using COSFIM.IO;
using COSFIM.IO.SPEC;
using Draw.Core;
using FLDWAV.Data;
using FLDWAV.Forms;
using River = FLDWAV.Data.River;
using RiverSet = FLDWAV.Data.RiverSet;
using Exception = System.Exception;

namespace FLDWAV
{
#pragma warning disable CS1591 // XML 주석이 없는 public 형식 또는 멤버에 대한 주석이 없습니다.
    public class ControlForm : FlashWindow
#pragma warning restore CS1591 // XML 주석이 없는 public 형식 또는 멤버에 대한 주석이 없습니다.
    {
        #region fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList ImageList;
        private DRARODOR.Controls.Default.DefaultImageButton button_FormClose;
        private DRARODOR.Controls.Default.DefaultImageButton button_Expand;
        /// <summary>
        /// ShowFileHandler picks the file extension by matching each item's Text, so an item's
        /// caption and its switch case must change together.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenu_ShowFile;
        private System.Windows.Forms.MenuItem MenuItem24;
        private System.Windows.Forms.MenuItem MenuItem23;
        private System.Windows.Forms.MenuItem MenuItem25;
        private System.Windows.Forms.MenuItem MenuItem26;
        private System.Windows.Forms.MenuItem MenuItem27;
        private System.Windows.Forms.MenuItem MenuItem28;
        private System.Windows.Forms.MenuItem MenuItem29;
        private System.Windows.Forms.MenuItem MenuItem30;
        private System.Windows.Forms.MenuItem MenuItem31;
        private System.Windows.Forms.MenuItem MenuItem32;
        private System.Windows.Forms.MenuItem MenuItem33;
        private System.Windows.Forms.MenuItem MenuItem34;
        private DRARODOR.Controls.Default.DefaultLabel label6;
        private DRARODOR.Controls.Default.DefaultLabel label7;
        private COSFIM.Controls.TimePicker timePicker_End;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel2;
        private COSFIM.Controls.TimePicker timePicker_Start;
        /// <summary>
        /// Item texts are river names matched by exact string in SetWaterSystem, ChangeRiver and
        /// LoadFWI; ChangeRiver detaches this combo's SelectedIndexChanged handler while it sets
        /// the index.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_WaterSystem;
        private System.Windows.Forms.MenuItem menuItem_SaveFWR;
        private System.Windows.Forms.MenuItem menuItem_SaveFWT;
        private System.Windows.Forms.MenuItem menuItem_SaveFWI;
        private System.Windows.Forms.ToolBarButton toolBarButton_Diagram;
        /// <summary>
        /// Disabled by ToolBarRun when a run thread starts, and enabled again at the end of
        /// RunModel whether the run succeeded or not.
        /// </summary>
        private System.Windows.Forms.ToolBarButton toolBarButton_Run;
        private System.Windows.Forms.ContextMenu contextMenu_SaveFile;
        private System.Windows.Forms.ToolBarButton toolBarButton_Sep03;
        private System.Windows.Forms.ToolBarButton toolBarButton_Save;
        private System.Windows.Forms.ToolBarButton toolBarButton_Open;
        private System.Windows.Forms.ContextMenu contextMenu_LoadFile;
        private System.Windows.Forms.MenuItem menuItem_NDam;
        private System.Windows.Forms.MenuItem menuItem_LoadFWI;
        private System.Windows.Forms.MenuItem menuItem_LoadFWR;
        private System.Windows.Forms.MenuItem menuItem_LoadFWT;
        private System.Windows.Forms.ToolBar toolBar;
        private System.Windows.Forms.ToolBarButton toolBarButton_ShowFile;
        private System.Windows.Forms.ToolBarButton toolBarButton_Roughness;
        private System.Windows.Forms.ToolBarButton toolBarButton_WeirState;
        private System.Windows.Forms.ToolBarButton toolBarButton_Data;
        private System.Windows.Forms.ToolBarButton toolBarButton_Sep00;
        private System.Windows.Forms.ToolBarButton toolBarButton_Refresh;
        private System.Windows.Forms.TextBox textBox_Description;
        private DRARODOR.Controls.ProgressStatusBar progressStatusBar;
        private System.Windows.Forms.MenuStrip menuStrip;
        /// <summary>
        /// MenuHandler dispatches on each drop-down item's Text, including the "&amp;" mnemonic, so
        /// captions set in InitializeComponent act as command keys.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 파일FToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 열기OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 저장SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 수계설정HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 단면ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 경계조건ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 주요지점ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 도구TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 출력설정ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 모의환경ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 파일관리ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 로그보기ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 도움말HToolStripMenuItem;
        private DRARODOR.Controls.Default.DefaultComboBox comboBox_TimeUnit;
        private System.Windows.Forms.NumericUpDown numberBox_TotalHour;
        private System.Windows.Forms.ToolStripMenuItem 수위결과파일관리ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 입력파일관리ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 내용ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 정보IToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 모식도유역도관리ToolStripMenuItem;

        /// <summary>
        /// Holds every river and the current one; nearly all handlers read riverSet.CurrentRiver,
        /// and it is created in the constructor before any river is read.
        /// </summary>
        private RiverSet riverSet;
        /// <summary>
        /// Stays null until Connector is set. Some handlers return early on null, while the file
        /// management and help actions read IsConnect directly.
        /// </summary>
        private COSFIM.Provider.BaseProvider connector;
        /// <summary>
        /// A new instance is created in the Connector setter each time it runs, with its progress
        /// event forwarded to the status bar.
        /// </summary>
        private Process process;
        /// <summary>
        /// Set as a background thread, so a run still in progress does not keep the application
        /// alive once the main window is gone.
        /// </summary>
        private Thread runThread;

        /// <summary>
        /// Child forms are reached by type: ShowForm&lt;T&gt; opens or shows one, and
        /// GetForm&lt;T&gt; returns it for index assignments such as [0] for the river or connector
        /// and [1] for riverSet.
        /// </summary>
        private FormManager<BaseForm> formManager = new FormManager<BaseForm>();
        /// <summary>
        /// Graph windows opened from diagram clicks; RefreshGraphForms redraws only those whose
        /// water system matches the current river, and CloseAllForm clears the list.
        /// </summary>
        private BaseGraphCollection graphs = new BaseGraphCollection();

        /// <summary>
        /// Keys are spec file names or river file codes. Values are the first eight characters of
        /// the version strings returned by the server download calls. The map is read in
        /// InitFileVersion and written back in Dispose.
        /// </summary>
        private TextConfigManager fileVersionManager = new TextConfigManager();
        /// <summary>
        /// Holds the single manual version key used by IsManualUpDate and help_DownloadCompleted.
        /// </summary>
        private TextConfigManager manualVersionManager = new TextConfigManager();

        #endregion

        #region Constructor

        /// <summary>
        /// 컨트롤 폼의 인스턴스를 생성합니다.
        /// </summary>
        public ControlForm() : this(false)
        {
        }

        /// <summary>
        /// 컨트롤 폼의 인스턴스를 생성합니다.
        /// </summary>
        /// <param name="showLogin">로그인 창의 표시 유무</param>
        public ControlForm(bool showLogin)
        {
            // Must come first, because the steps below read ImageList, the menu items and the
            // child controls it creates.
            this.InitializeComponent();
            this.InitFileVersion();
            // Runs before the add-in loader below, so any items the loader adds to menuStrip are
            // not in the loop that attaches MenuHandler.
            this.AddEventHandler();
            this.AddQuickMenu();

            AddIn.AddInLoader addInLoader = new global::AddIn.AddInLoader(menuStrip);
            addInLoader.Add();

            this.riverSet = new RiverSet();

            // Each river loads its base files on its own; a missing file or other error is only
            // shown on the status bar, so one broken river does not stop startup.
            foreach (River river in riverSet)
            {
                try
                {
                    river.InitRead();
                }
                catch (FileNotFoundException)
                {
                    UpDateProgressBar(river.Name + "수계의 기본 구성 파일이 존재하지 않습니다.", 0);
                }
                catch (Exception ex)
                {
                    this.UpDateProgressBar(ex.Message, 0);
                }
            }

            // The parameterless constructor passes false, so in that case no login runs here and
            // the water-system list stays empty until Connector is assigned.
            if (showLogin)
                this.Login();

            this.UpDateProgressBar("시스템 구동 완료.", 100);
        }

        private void InitFileVersion()
        {
            // A missing version file leaves the map empty, so every later lookup throws, is
            // caught, and compares as null, which makes the next check download the file.
            string configPath = Path.Combine("C:\\COSFIM\\GUI\\수리모형", "Version");

            if (File.Exists(configPath))
            {
                fileVersionManager.Read(configPath);
            }

            configPath = Path.Combine("C:\\COSFIM\\GUI\\Manual\\", "Version");

            if (File.Exists(configPath))
            {
                manualVersionManager.Read(configPath);
            }
        }

        #endregion

        #region Event Handler

        private void AddEventHandler()
        {
            // The "-" separator items also get the handler; they raise no click, so only the named
            // items reach ShowFileHandler.
            foreach (MenuItem item in this.contextMenu_ShowFile.MenuItems)
            {
                item.Click += new EventHandler(this.ShowFileHandler);
            }

            // Only the second level of the menu strip is wired; the top-level menus only open
            // their drop-downs.
            foreach (ToolStripMenuItem menu in menuStrip.Items)
            {
                foreach (ToolStripItem item in menu.DropDownItems)
                {
                    item.Click += new EventHandler(this.MenuHandler);
                }
            }

            // Only direct child controls get the key and mouse handlers, and the status bar is
            // skipped; with Form_MouseDown attached, a right click on any of these controls starts
            // a run.
            foreach (Control c in this.Controls)
            {
                if (!(c is StatusBar))
                {
                    c.MouseDown += new MouseEventHandler(Form_MouseDown);
                    c.KeyDown += new KeyEventHandler(Form_KeyDown);
                }
            }

            // Each child form created later gets the same key and mouse handlers through
            // FormManager_Created.
            this.formManager.Created += new FormCreateHandler(FormManager_Created);
        }

        private void AddQuickMenu()
        {
            // A double click on the form opens this quick menu, which hides when the mouse leaves
            // it.
            QuickMouseMenuUC uuc = new QuickMouseMenuUC();
            uuc.HideOnMouseLeave = true;
            uuc.NavigateOnHover = true;

            this.MouseDoubleClick += new MouseEventHandler(uuc.Parent_MouseDown);
            uuc.QuickMenuItemClicked += new MouseEventHandler(uuc_QuickMenuItemClicked);

            // Image indexes refer to the key order set in InitializeComponent: 8 is run.png, 7
            // Roughness.ico, 3 zoom.png and 10 refresh.png.
            uuc.AddQuickMouseMenuItem(this.ImageList.Images[8], "Run", "모형을 수행 합니다.");
            uuc.AddQuickMouseMenuItem(Core.Properties.Resources.delete, "Exit", "시스템을 종료 합니다.");
            uuc.AddQuickMouseMenuItem(this.ImageList.Images[7], "조도계수", "조도계수를 설정 합니다.");
            uuc.AddQuickMouseMenuItem(this.ImageList.Images[3], "수문자료", "수문자료를 조회 합니다.");
            uuc.AddQuickMouseMenuItem(this.ImageList.Images[10], "갱신", "수문자료를 갱신 합니다.");
        }

        private void uuc_QuickMenuItemClicked(object sender, MouseEventArgs e)
        {
            // Matches the captions passed to AddQuickMouseMenuItem in AddQuickMenu; an unmatched
            // caption does nothing.
            switch ((sender as QuickMouseMenuItem).Caption)
            {
                case "Run":
                    this.ToolBarRun();
                    break;
                case "Exit":
                    // Disposes the form directly instead of closing it, which runs Dispose and
                    // writes the version files.
                    base.Dispose();
                    break;
                case "조도계수":
                    this.ToolBarNCM();
                    break;
                case "수문자료":
                    this.ToolBarData();
                    break;
                case "갱신":
                    this.ToolBarRefresh();
                    break;
            }
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+O and Ctrl+S load and save the current input file, F3 shows the diagram, F4
                // closes the child forms, F5 runs the model and F6 shows the data; F7 to F10 do
                // nothing.
                switch (e.KeyCode)
                {
                    case Keys.O:
                        if (e.Control)
                            this.ToolBarOpen();
                        break;
                    case Keys.S:
                        if (e.Control)
                            this.ToolBarSave();
                        break;
                    case Keys.F4:
                        this.button_FormClose.PerformClick();
                        break;
                    case Keys.F6:
                        this.ToolBarData();
                        break;
                    case Keys.F3:
                        this.ToolBarDiagram();
                        break;
                    case Keys.F5:
                        this.ToolBarRun();
                        break;
                    case Keys.F7:
                        break;
                    case Keys.F8:
                        break;
                    case Keys.F9:
                        break;
                    case Keys.F10:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                this.TraceWriter(exception);
            }
        }

        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Right mouse button only; every control and child form wired to this handler
                // therefore starts a run on right click, and ToolBarRun ignores the click while a
                // run is active.
                if (e.Button == MouseButtons.Right)
                    this.ToolBarRun();
            }
            catch (Exception exception)
            {
                this.TraceWriter(exception);
            }
        }

        private void Login()
        {
            // Once a connector exists, no second login happens.
            if (this.connector != null) return;

            LoginForm login = null;

            string[] args = Environment.GetCommandLineArgs();

            // The first element of the command-line array is the program itself, so a length above
            // one means an argument was given. That argument is split at '/' and its first two
            // parts go to Do, which needs at least two parts.
            if (args.Length > 1)
            {
                Login self = new Login();
                string[] array = args[1].Split('/');
                this.Connector = self.Do(array[0], array[1]);

                return;
            }

            login = new LoginForm();

            // On OK the dialog's connector is assigned through the Connector setter, which fills
            // the water-system list; any other result disposes this form.
            if (login.ShowDialog() == DialogResult.OK)
            {
                this.Connector = (login.Connector) as BaseProvider;
                // 로그인 창을 닫으면 그 창이 소유한 진행 창도 닫힌다.
                login.Dispose();
            }
            else
            {
                base.Dispose();
            }
        }
        /// <summary>
        /// The Conditional attribute removes calls to this method from builds without the DEBUG
        /// symbol.
        /// </summary>
        [Conditional("DEBUG")]
        private void AutoLogin()
        {
            COSFIM.Login login = new COSFIM.Login();
            this.Connector = login.Do("admin", "<password>");
        }

        private void NDamLoad()
        {
            // The last run's option file decides the starting water system; without it the first
            // list entry is used.
            string path = "C:\\COSFIM\\WRKSPACE\\NDAM.OPT";

            if (File.Exists(path))
            {
                NDamData nDam = new NDamData(1, 0, default(ImitationMode), 3);
                nDam.Parse(((TextStreamReader)DRARODOR.IO.StreamReader.Open(path)).ReadLines());

                BasinSPECReader basinSPEC = new BasinSPECReader("C:\\COSFIM\\GUI\\BASIN.SPEC");
                // The water-system name is looked up by the parsed number, first among basins and
                // then among dams when the basin lookup returns null.
                string WaterSystemName = basinSPEC.GetName(nDam.Number);

                if (WaterSystemName == null)
                {
                    DamSPECReader damSPEC = new DamSPECReader("C:\\COSFIM\\GUI\\DAM.SPEC");
                    WaterSystemName = damSPEC.GetName(nDam.Number);
                }

                SetWaterSystem(WaterSystemName);

                // If no river became current, for example because the name matched no list item, a
                // fixed default name is tried.
                if (this.riverSet.CurrentRiver == null)
                {
                    SetWaterSystem("한강");
                }
            }
            else
            {
                // Selects the first entry. ChangeRiver and RefreshData are then called explicitly,
                // because the selection event does nothing more when the river name is unchanged.
                comboBox_WaterSystem.SelectedIndex = 0;
                this.ChangeRiver();
                this.RefreshData();
            }
        }
        private void SetWaterSystem(string waterSystemName)
        {
            // A null name changes nothing and also skips the offline menu hiding below.
            if (waterSystemName == null) return;

            for (int i = 0; i < comboBox_WaterSystem.Items.Count; i++)
            {
                string waterSystem = comboBox_WaterSystem.Items[i].ToString();

                if (waterSystem == waterSystemName)
                {
                    // Setting SelectedIndex raises comboBox_WaterSyste_SelectedIndexChanged when
                    // the index actually changes; the explicit calls below also cover an index
                    // that was already selected and raises no event.
                    comboBox_WaterSystem.SelectedIndex = i;
                    this.ChangeRiver();
                    this.RefreshData();
                    break;
                }
            }

            // Runs whether or not a matching name was found. The file management menus only work
            // with a live connection, so they are hidden offline.
            if (!connector.IsConnect)
            {
                this.파일관리ToolStripMenuItem.Visible = false;
                this.입력파일관리ToolStripMenuItem.Visible = false;
                this.수위결과파일관리ToolStripMenuItem.Visible = false;
                this.모식도유역도관리ToolStripMenuItem.Visible = false;
            }
        }

        private void comboBox_WaterSyste_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The previous name is kept so the handler can do nothing when the same river is
            // picked again.
            River old = this.riverSet.CurrentRiver;

            string n = null;
            if (old != null)
            {
                n = old.Name;
            }

            this.riverSet.CurrentRiver = this.riverSet.GetRiver(comboBox_WaterSystem.Text);

            if (n != riverSet.CurrentRiver.Name)
            {
                // Spec files are fetched only once per river until a start-time change clears
                // IsSPECFileDownLoad. With a null connector the handler returns here and skips the
                // refresh steps below.
                if (!this.riverSet.CurrentRiver.IsSPECFileDownLoad)
                {
                    if (this.connector == null) return;

                    if (this.connector.IsConnect)
                        this.DownLoadSpecFile();
                }

                // Child forms of the previous river are closed before the new river's data is
                // loaded and shown.
                this.button_FormClose.PerformClick();
                this.RefreshData();
                this.ChangeRiver();
                this.RefreshChildForms();
            }
        }

        /// <summary>
        /// Runs on runThread, so every UI change goes through Invoke, and exceptions are only
        /// traced. The finally block judges success by ExitCode alone.
        /// </summary>
        private void RunModel()
        {
            try
            {
                MethodInvoker i0 = null;
                if (i0 == null)
                {
                    i0 = delegate()
                    {
                        this.Cursor = Cursors.WaitCursor;
                    };
                }

                base.Invoke(i0);

                // The process takes the whole set, and Run blocks this worker thread until the
                // model program ends.
                process.RiverSet = this.riverSet;
                process.Run();

                process.WaitForExit();
            }
            catch (Exception exception)
            {
                this.TraceWriter(exception);
            }
            finally
            {
                // On exit code 0, cached results are cleared, then ReadResult and FinishProcess
                // run on the UI thread in that order, so the graphs draw the new results. Any
                // other code reports failure and offers the console window.
                if (process.ExitCode == 0)
                {
                    this.riverSet.CurrentRiver.ResultCacheClear();
                    base.Invoke(new MethodInvoker(this.riverSet.CurrentRiver.ReadResult));
                    base.Invoke(new MethodInvoker(this.FinishProcess));
                }
                else
                {
                    this.UpDateProgressBar("모형 수행 실패", 0);
                    process.ShowErrDialog();
                }

                MethodInvoker i1 = null;
                if (i1 == null)
                {
                    i1 = delegate()
                    {
                        // CreateInputFile goes back to true after every run.
                        // FWIForm_DownLoadCompleted clears it for one run only, and this also
                        // enables the Run button again.
                        this.process.CreateInputFile = true;
                        this.toolBarButton_Run.Enabled = true;
                        this.Cursor = Cursors.Default;
                    };
                }

                base.Invoke(i1);
            }
        }

        private void button_Expand_Click(object sender, EventArgs e)
        {
            try
            {
                // Layout is suspended so the 50-pixel shifts in ExpandDescriptionTextBox apply as
                // one update.
                this.SuspendLayout();

                // Toggling Multiline first lets ExpandDescriptionTextBox grow or shrink to match
                // the new state.
                this.textBox_Description.Multiline = !this.textBox_Description.Multiline;

                this.ExpandDescriptionTextBox(this.textBox_Description.Multiline);
            }
            catch (Exception exception)
            {
                this.TraceWriter(exception);
            }
            finally
            {
                this.ResumeLayout(true);
            }
        }

        private void textBox_Description_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke is written straight into the current river, so the description is
            // saved with the next input file.
            this.riverSet.CurrentRiver.Description = this.textBox_Description.Text;
        }

        private void button_FormClose_Click(object sender, EventArgs e)
        {
            this.CloseAllForm();
        }

        private void timePicker_Start_ValueChanged(object sender, EventArgs e)
        {
            // A start change of one day or more in either direction marks the spec files as stale.
            // For example, moving the start by exactly 24 hours gives Days 1 and clears the flag,
            // while 23 hours does not.
            if (Math.Abs(SimpleDateTime.Compare(
                this.riverSet.CurrentRiver.Start, this.timePicker_Start.SimpleDateTime.Date).Days) >= 1)
            {
                this.riverSet.CurrentRiver.IsSPECFileDownLoad = false;
            }

            // Only the date part is stored, and the end picker is then refreshed from the river's
            // End.
            this.riverSet.CurrentRiver.Start = this.timePicker_Start.SimpleDateTime.Date;
            timePicker_End.SimpleDateTime
                = new SimpleDateTime(this.riverSet.CurrentRiver.End);
        }

        private void timePicker_Start_ControlChanged(object sender, EventArgs e)
        {
            if (this.connector == null) return;

            if (this.connector.IsConnect)
            {
                // The handler detaches itself while downloading and refreshing, so picker changes
                // made by those steps do not call it again, and attaches itself afterwards.
                this.timePicker_Start.ControlChanged
                    -= new EventHandler(this.timePicker_Start_ControlChanged);
                this.DownLoadSpecFile();
                this.RefreshData();
                this.RefreshChildForms();

                this.timePicker_Start.ControlChanged
                    += new EventHandler(this.timePicker_Start_ControlChanged);

            }
        }

        private void numberBox_TotalHour_ValueChanged(object sender, EventArgs e)
        {
            // NumericUpDown allows 0 to 20000 hours as set in InitializeComponent, and the end
            // picker follows the river's End.
            this.riverSet.CurrentRiver.TotalHour = (int)numberBox_TotalHour.Value;
            this.timePicker_End.SimpleDateTime
                = new SimpleDateTime(this.riverSet.CurrentRiver.End);
        }

        private void comboBox_TimeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the int carried by the chosen item, 30 or 60, as built in
            // InitializeComponent.
            this.riverSet.CurrentRiver.TimeUnit = (int)this.comboBox_TimeUnit.SelectedValue;

            // A stale spec set is downloaded only when connected. Child forms are refreshed only
            // after such a download.
            if (!this.riverSet.CurrentRiver.IsSPECFileDownLoad)
            {
                if (this.connector == null) return;

                if (this.connector.IsConnect)
                {
                    this.DownLoadSpecFile();
                    this.RefreshChildForms();
                }
            }
        }

        private void CanvasClick(object sender, Draw.Core.ObjectEventArgs e)
        {
            try
            {
                // Only diagram objects with a Tag respond; the Tag holds the section number
                // converted below.
                if (e.DrawObject.Tag != null)
                {
                    BaseGraph showForm = null;

                    // The mouse button chooses the graph type: right gives DynamicGraph, left
                    // gives HorizontalGraph and middle gives WFGraph.
                    switch (e.MouseEventArgs.Button)
                    {
                        case MouseButtons.Right:
                            showForm = new DynamicGraph();
                            break;
                        case MouseButtons.Left:
                            showForm = new HorizontalGraph();
                            break;
                        case MouseButtons.Middle:
                            showForm = new WFGraph();
                            break;
                        default:
                            break;
                    }

                    showForm.Show();
                    int sectionNum = Convert.ToInt32(e.DrawObject.Tag);

                    // A binding error is only traced; the graph window stays open and is still
                    // added to graphs.
                    try
                    {
                        showForm.DataBinding(riverSet.CurrentRiver, sectionNum);
                    }
                    catch (Exception exception)
                    {
                        this.TraceWriter(exception);
                    }

                    this.graphs.Add(showForm);

                    // The analysis form is opened or reused, bound to the current river, and moved
                    // to the clicked section.
                    formManager.ShowForm<AnalysisForm>();
                    formManager.GetForm<AnalysisForm>()[0] = riverSet.CurrentRiver;
                    formManager.GetForm<AnalysisForm>().RefreshResult(sectionNum);

                    // When this graph window is activated, the analysis form moves to that graph's
                    // section.
                    showForm.Activated += new EventHandler(GraphForm_Activated);
                }
            }
            catch (Exception exception)
            {
                this.TraceWriter(exception);
            }
        }
        private void GraphForm_Activated(object sender, EventArgs e)
        {
            BaseGraph frm = sender as BaseGraph;

            // Each activation re-reads the analysis form from formManager, so it follows whichever
            // instance is current.
            AnalysisForm analysisForm = formManager.GetForm<AnalysisForm>();
            analysisForm.RefreshResult(frm.SectionNumber);
        }

        private void FormManager_Created(object sender, FormCreateEventArgs e)
        {
            // New child forms share the main window's shortcuts, so F5 or a right click in any of
            // them starts a run.
            e.Instance.KeyDown += new KeyEventHandler(this.Form_KeyDown);
            e.Instance.MouseDown += new MouseEventHandler(this.Form_MouseDown);

            // Placement is chosen by type name: the diagram goes just below the main window and
            // the analysis form just to its right.
            switch (e.Instance.GetType().Name)
            {
                case "DiagramForm":
                    e.Instance.Location = new Point(0, base.Height);
                    break;
                case "AnalysisForm":
                    e.Instance.Location = new Point(base.Width, 0);
                    break;
            }
        }

        private void ButtonAreaClick(object sender, EventArgs e)
        {
            try
            {
                formManager.ShowForm<AreaForm>();
                AreaForm areaForm = formManager.GetForm<AreaForm>();
                // DownLoadSpecFile calls this with a null sender, so the area form keeps its
                // current location in that case.
                if (sender != null) areaForm.Location = ((Button)sender).Parent.Location;
                areaForm.FileCode = riverSet.CurrentRiver.FileCode;
            }
            catch (Exception exception)
            {
                this.TraceWriter(exception);
            }
        }

        private void ShowVertical(object sender, EventArgs e)
        {
            try
            {
                formManager.ShowForm<VerticalGraph>();
                formManager.GetForm<VerticalGraph>()[0] = riverSet.CurrentRiver;
            }
            catch (Exception exception)
            {
                this.TraceWriter(exception);
            }
        }

        private void ShowNCMFileForm(object sender, EventArgs e)
        {
            if (this.connector.IsConnect)
            {
                formManager.ShowForm<NCMFileForm>();
                NCMFileForm ncmForm = formManager.GetForm<NCMFileForm>();

                // Removing the handler before adding it keeps exactly one subscription when the
                // same form instance is shown again; the other event wiring below follows the same
                // pattern.
                ncmForm.DownLoadCompleted -= new EventHandler(NCMFileForm_DownLoadCompleted);
                ncmForm.DownLoadCompleted += new EventHandler(NCMFileForm_DownLoadCompleted);

                // Index 0 takes the connector and index 1 takes the whole river set for this form.
                ncmForm[0] = this.connector;
                ncmForm[1] = riverSet;
            }
            else
            {
                MessageBox.Show("오프라인 모드에서는 사용할수 없는 기능입니다.! ");
            }
        }

        private void NCMFileForm_DownLoadCompleted(object sender, EventArgs e)
        {
            // After roughness files are downloaded, the roughness form is bound again to the
            // current river so it shows the new data.
            NCMForm ncmForm = formManager.GetForm<NCMForm>();
            ncmForm[0] = riverSet.CurrentRiver;
        }

        private void ShowKRCHTForm(object sender, EventArgs e)
        {
            formManager.ShowForm<KRCHTForm>();
            KRCHTForm krchtForm = formManager.GetForm<KRCHTForm>();

            krchtForm[0] = riverSet.CurrentRiver;
        }

        private void FWIForm_DownLoadCompleted(object sender, FileCodeArgs e)
        {
            // The downloaded input file is read from the workspace folder under the river file
            // code named in the event.
            string filePath = string.Format("{0}{1}.FWI",
                "C:\\COSFIM\\WRKSPACE\\", e.FileCode);

            LoadFWI(filePath);
            this.ChangeRiver();
            this.RefreshChildForms();

            // Clears CreateInputFile just before starting the run; RunModel sets it back to true
            // when the run ends.
            this.process.CreateInputFile = false;
            this.ToolBarRun();
        }

        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Dispatches on the Tag strings set in InitializeComponent. Open and Save also carry
            // drop-down menus whose items have their own click handlers.
            switch (e.Button.Tag.ToString())
            {
                case "열기":
                    this.ToolBarOpen();
                    break;
                case "저장":
                    this.ToolBarSave();
                    break;
                case "수행":
                    this.ToolBarRun();
                    break;
                case "모식도":
                    this.ToolBarDiagram();
                    break;
                case "파일보기":
                    this.ToolBarShowFile();
                    break;
                case "조도계수":
                    this.ToolBarNCM();
                    break;
                case "수중보 상태":
                    this.ToolBarKRCHT();
                    break;
                case "수문자료":
                    this.ToolBarData();
                    break;
                case "갱신":
                    this.ToolBarRefresh();
                    // After a refresh, an open data form is bound again to the current river.
                    if (formManager.GetForm<DataForm>() != null)
                        formManager.GetForm<DataForm>()[0] = riverSet.CurrentRiver;
                    break;
            }
        }

        #endregion

        #region method
        private void TraceWriter(Exception ex)
        {
            // Frame 1 is the caller, so the trace category names the form type and the method that
            // caught the exception, such as "ControlForm - RunModel".
            StackFrame frame = new StackFrame(1);
            System.Diagnostics.Trace.WriteLine(
                string.Format("{0}{1}{2}{3}",
                ex.Message, Environment.NewLine,
                ex.StackTrace, Environment.NewLine),
                string.Format("{0} - {1}", this.GetType().Name, frame.GetMethod().Name));
        }

        private void CloseAllForm()
        {
            try
            {
                // Closes the child forms and then drops the graph list; any error is traced, not
                // rethrown.
                formManager.Clear();
                graphs.Clear();
            }
            catch (Exception exception)
            {
                this.TraceWriter(exception);
            }
        }

        private void ChangeRiver()
        {
            // Re-applies the current river to the controls without changing which river is
            // current.
            this.ChangeRiver(riverSet.CurrentRiver);
        }

        private void ChangeRiver(River river)
        {
            try
            {
                riverSet.CurrentRiver = river;

                // The selection handler is detached while the index is set, so matching the list
                // to the river does not download or close forms again.
                this.comboBox_WaterSystem.SelectedIndexChanged
                    -= new EventHandler(this.comboBox_WaterSyste_SelectedIndexChanged);
                int i = 0;
                for (i = 0; i < this.comboBox_WaterSystem.Items.Count; i++)
                {
                    string name = this.comboBox_WaterSystem.Items[i].ToString();
                    if (name == river.Name)
                    {
                        this.comboBox_WaterSystem.SelectedIndex = i;
                        break;
                    }
                }
                this.comboBox_WaterSystem.SelectedIndexChanged
                    += new EventHandler(this.comboBox_WaterSyste_SelectedIndexChanged);


                // Assigning these controls can raise their own change handlers, which write the
                // same values back into the river.
                timePicker_Start.SimpleDateTime = new SimpleDateTime(river.Start);

                // The end time shown is computed here as start plus total hours. For example, a
                // start of 13:00 with 240 hours gives 13:00 ten days later.
                numberBox_TotalHour.Value = (decimal)river.TotalHour;
                timePicker_End.SimpleDateTime = new SimpleDateTime(river.Start.AddHours(river.TotalHour));

                comboBox_TimeUnit.SelectedValue = river.TimeUnit;
                textBox_Description.Text = river.Description;

                bool before = textBox_Description.Multiline;
                // Multi-line mode turns on only when the description already contains a line
                // break.
                textBox_Description.Multiline
                    = textBox_Description.Text.IndexOf(Environment.NewLine) > -1;

                // The layout is shifted only when the mode changed, so repeated calls do not move
                // controls by another 50 pixels.
                if (before != textBox_Description.Multiline)
                    this.ExpandDescriptionTextBox(textBox_Description.Multiline);

                // The weir state button is usable only when the river has at least one KRCHT
                // entry.
                toolBarButton_WeirState.Enabled = river.KRCHT.Count > 0;
            }
            catch (Exception exception)
            {
                this.TraceWriter(exception);
            }
        }

        private void UpDateProgressBar(string text, int percent)
        {
            try
            {
                MethodInvoker i0 = null;

                // Safe to call from any thread: on a worker thread it calls itself again on the UI
                // thread through Invoke and waits until that finishes.
                if (base.InvokeRequired)
                {
                    if (i0 == null)
                    {
                        i0 = delegate()
                        {
                            this.UpDateProgressBar(text, percent);
                        };
                    }

                    base.Invoke(i0);
                }
                else
                {
                    progressStatusBar.Refresh(text, percent);
                }
            }
            catch (Exception exception)
            {
                this.TraceWriter(exception);
            }
        }

        private void FinishProcess()
        {
            try
            {
                // Called on the UI thread after a successful run. The diagram is shown first, then
                // the graphs for this water system are redrawn and an open vertical graph is bound
                // again.
                this.ToolBarDiagram();

                this.UpDateProgressBar("결과 그래프를 출력 하고 있습니다.", 90);
                this.RefreshGraphForms();
                
                if (formManager.GetForm<VerticalGraph>() != null)
                    formManager.GetForm<VerticalGraph>()[0] = riverSet.CurrentRiver;

                this.UpDateProgressBar("결과 그래프의 출력을 완료 했습니다.", 100);
            }
            catch (Exception exception)
            {
                this.TraceWriter(exception);
            }
        }

        private void RefreshChildForms()
        {
            try
            {
                foreach (BaseForm c in formManager)
                {
                    // Only forms that are created and visible are updated; hidden forms pick up
                    // the river the next time they are opened through the toolbar or menu.
                    if (c != null && c.Created && c.Visible)
                    {
                        // Forms are matched by type name string, so renaming a form class drops it
                        // from this switch without error.
                        switch (c.GetType().Name)
                        {
                            case "DiagramForm":
                                (c as DiagramForm).FileCode = riverSet.CurrentRiver.FileCode;
                                break;
                            case "AreaForm":
                                (c as AreaForm).FileCode = riverSet.CurrentRiver.FileCode;
                                break;
                            case "NCMForm":
                            case "AnalysisForm":
                            case "DataForm":
                            case "OutParameterForm":
                            case "PrimaryPointForm":
                            case "ConfigForm":
                            case "SectionForm":
                            case "BoundaryConditionForm":
                            case "VerticalGraph":
                                c[0] = this.riverSet.CurrentRiver;
                                break;
                            case "NCMFileForm":
                            case "FileForm":
                                c[1] = this.riverSet;
                                break;
                            case "KRCHTForm":
                            case "KRCHTStateForm":
                                // The weir forms are disabled for a river with no KRCHT entries
                                // and enabled again once they are bound to one that has entries.
                                if (riverSet.CurrentRiver.KRCHT.Count == 0)
                                {
                                    c.Enabled = false;
                                    break;
                                }
                                c[0] = this.riverSet.CurrentRiver;
                                c.Enabled = true;
                                break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                this.TraceWriter(exception);
            }
        }

        private void RefreshGraphForms()
        {
            foreach (BaseGraph uc in graphs)
            {
                // Graphs opened for another water system keep their old drawing.
                if (uc.WaterSystemName == riverSet.CurrentRiver.Name)
                {
                    uc.ReDraw();
                }
            }
        }

        private void ShowFileHandler(object sender, EventArgs e)
        {
            // The file name is folder, river file code, a dot and extension. Model input files
            // come from the model folder and results from the workspace folder; for example
            // "결과수위(OWL)" opens the code's .OWL file in the workspace.
            string path = riverSet.CurrentRiver.FileCode;
            string fileExtension = string.Empty;
            string fileDefaultPath = "C:\\COSFIM\\WRKSPACE\\";

            switch ((sender as MenuItem).Text)
            {
                case "실측단면(FWV)":
                    fileDefaultPath = "C:\\COSFIM\\GUI\\수리모형\\";
                    fileExtension = "FWV";
                    break;
                case "조도계수(FWR)":
                    fileDefaultPath = "C:\\COSFIM\\GUI\\수리모형\\";
                    fileExtension = "FWR";
                    break;
                case "경계조건(FWT)":
                    fileDefaultPath = "C:\\COSFIM\\GUI\\수리모형\\";
                    fileExtension = "FWT";
                    break;
                case "결과유량(OQT)":
                    fileExtension = "OQT";
                    break;
                case "결과유속(OVT)":
                    fileExtension = "OVT";
                    break;
                case "결과수위(OWL)":
                    fileExtension = "OWL";
                    break;
                case "결과(FWO)":
                    fileExtension = "FWO";
                    break;
                case "입력(FWI)":
                    fileExtension = "FWI";
                    break;
                case "요약(REP)":
                    fileExtension = "REP";
                    break;
                case "주요조절점(OCP)":
                    fileExtension = "OCP";
                    break;
            }

            string filePath = string.Format("{0}{1}.{2}",
                fileDefaultPath, path, fileExtension);

            if (File.Exists(filePath))
            {
                try
                {
                    // Opens the file with its associated program. If that throws, for example
                    // because no program is associated with the extension, Notepad is used
                    // instead.
                    System.Diagnostics.Process.Start(filePath);
                }
                catch (Exception)
                {
                    System.Diagnostics.Process.Start("notepad.exe", "\"" + filePath + "\"");
                }
            }
            else
            {
                MessageBox.Show("해당 파일이 존재하지 않습니다.");
            }
        }

        private void DownLoadSpecFile()
        {
            // The acceptance date is the current river's start as ten digits: four-digit year,
            // month, day and hour.
            string acceptDate = riverSet.CurrentRiver.Start.ToString("yyyyMMddHH");

            bool isModelFileDownLoad = false;
            bool isParamterDownLoad = false;

            // The shared parameter file is checked first; a new copy means every river must be
            // rebuilt below.
            isParamterDownLoad =
                this.InternalDownLoadSpecFile(acceptDate, "FLDWAV.SPEC", "C:\\COSFIM\\GUI\\수리모형");

            
            // Each check is its own if statement, so every model file is always checked, and any
            // single download sets the flag.
            if (this.InternalDownLoadSpecFile(
                    acceptDate, riverSet.CurrentRiver.FileCode + ".FWI", "C:\\COSFIM\\GUI\\수리모형"))
            {
                isModelFileDownLoad = true;
            }

            if (this.InternalDownLoadSpecFile(
                    acceptDate, riverSet.CurrentRiver.FileCode + ".FWR", "C:\\COSFIM\\GUI\\수리모형"))
            {
                isModelFileDownLoad = true;
            }

            if (this.InternalDownLoadSpecFile(
                    acceptDate, riverSet.CurrentRiver.FileCode + ".FWT", "C:\\COSFIM\\GUI\\수리모형"))
            {
                isModelFileDownLoad = true;
            }

            if (this.InternalDownLoadSpecFile(
                    acceptDate, riverSet.CurrentRiver.FileCode + ".FWV", "C:\\COSFIM\\GUI\\수리모형"))
            {
                isModelFileDownLoad = true;
            }

            if (this.InternalDownLoadSpecFile(
                    acceptDate, riverSet.CurrentRiver.ParentFileCode + "FW.TID", "C:\\COSFIM\\GUI\\수리모형"))
            {
                isModelFileDownLoad = true;
            }

            // The diagram result does not affect which rivers are reread.
            this.InternalDownLoadDiagram(acceptDate, riverSet.CurrentRiver);

            // The river is marked as downloaded even if some files failed, so the next attempt
            // waits for a start-time change.
            riverSet.CurrentRiver.IsSPECFileDownLoad = true;

            // A new parameter file resets the whole set and rereads every river; otherwise only
            // the current river is reread when one of its model files changed.
            if (isParamterDownLoad)
            {
                this.riverSet.Initialize();
                foreach (River river in riverSet)
                {
                    try
                    {
                        river.InitRead();
                    }
                    catch (FileNotFoundException)
                    {
                        UpDateProgressBar(river.Name + "수계의 기본 구성 파일이 존재하지 않습니다.", 0);
                    }
                    catch (Exception ex)
                    {
                        this.UpDateProgressBar(ex.Message, 0);
                    }
                }
            }
            else if (isModelFileDownLoad)
            {
                try
                {
                    riverSet.CurrentRiver.InitRead();
                }
                catch (FileNotFoundException)
                {
                    UpDateProgressBar(
                        riverSet.CurrentRiver.Name + "수계의 기본 구성 파일이 존재하지 않습니다.", 0);
                }
                catch (Exception ex)
                {
                    this.UpDateProgressBar(ex.Message, 0);
                }
            }

            // Open diagram or area forms are shown again so they load the files that were just
            // replaced.
            DiagramForm diagramForm = formManager.GetForm<DiagramForm>();
            if (diagramForm != null)
            {
                this.ToolBarDiagram();
            }

            AreaForm areaForm = formManager.GetForm<AreaForm>();
            if (areaForm != null)
            {
                this.ButtonAreaClick(null, null);
            }
        }

        private bool InternalDownLoadSpecFile(string acceptDate, string fileName, string filePath)
        {
            try
            {
                this.UpDateProgressBar(fileName + "을 조회하고 있습니다.", 10);

                // Returns true only when a file was downloaded and extracted. A null table, any
                // row count other than one, a matching version or an exception all return false.
                DataTable table = this.connector.GetFldSPECTable(acceptDate, fileName);

                if (table == null)
                {
                    this.UpDateProgressBar(fileName + "의 조회가 실패 했습니다.", 100);
                    return false;
                }

                if (table.Rows.Count == 1)
                {
                    string path = Path.Combine(filePath, fileName);

                    // The version is compared only when the local file exists; a missing file is
                    // always downloaded, even when the stored version matches.
                    if (File.Exists(path))
                    {
                        string localVersion = null;

                        try
                        {
                            // A missing key throws; it is ignored, and the null version then never
                            // equals the server's value.
                            localVersion = fileVersionManager[fileName];
                        }
                        catch (Exception)
                        {
                        }

                        // Column 1 of the single row holds the server version, and only its first
                        // eight characters are compared. A shorter value throws and is handled by
                        // the catch below as a failed download.
                        string remoteVersion = table.Rows[0][1].ToString().Substring(0, 8);

                        if (localVersion == remoteVersion)
                        {
                            this.UpDateProgressBar(fileName + "은 적합한 버전 입니다.", 100);
                            return false;
                        }
                    }

                    string seqNo = table.Rows[0]["SEQNO"].ToString();

                    this.UpDateProgressBar(fileName + "을 다운로드 하고 있습니다.", 50);

                    // Each download goes to one shared temp zip, which is then extracted into the
                    // target folder.
                    string remoteVersion2 = connector.FldWavFileDownLoad(seqNo, "C:\\COSFIM\\GUI\\TEMP\\temp.ZIP");

                    ZipWrapper.Extract("C:\\COSFIM\\GUI\\TEMP\\temp.ZIP", filePath);

                    this.UpDateProgressBar(fileName + "의 다운로드를 완료 했습니다.", 100);

                    // The stored version comes from the value the download returns, not from the
                    // query row.
                    fileVersionManager[fileName] = remoteVersion2.Substring(0, 8);

                    return true;
                }
                this.UpDateProgressBar(fileName + "의 조회 결과가 없습니다.", 100);

                return false;
            }
            catch (Exception ex)
            {
                this.UpDateProgressBar(fileName + " 다운로드 중 오류가 발생 했습니다.", 0);
                this.TraceWriter(ex);
                return false;
            }
        }

        private bool InternalDownLoadDiagram(string acceptDate, River river)
        {
            try
            {
                this.UpDateProgressBar(river.Name + " 모식도를 조회하고 있습니다.", 10);
                // The diagram query uses the river's numeric code, while the version map below is
                // keyed by the river's file code.
                DataTable table = connector.GetDiagramTable(acceptDate, river.Code.ToString(), COSFIM.Provider.ModelType.FLDWAV);

                if (table == null)
                {
                    this.UpDateProgressBar(river.Name + " 모식도의 조회가 실패 했습니다.", 100);
                    return false;
                }

                if (table.Rows.Count == 1)
                {
                    string diaFileName = river.FileCode + ".doml";
                    string diaPath = "C:\\COSFIM\\GUI\\Diagram\\" + diaFileName;
                    string mapFileName = river.FileCode + ".jpg";
                    string mapPath = "C:\\COSFIM\\GUI\\Map\\" + mapFileName;

                    // The diagram file and the map image are a pair; if either is missing, both
                    // are downloaded again.
                    if (File.Exists(diaPath) && File.Exists(mapPath))
                    {
                        string localVersion = null;
                        try { localVersion = fileVersionManager[river.FileCode]; }
                        catch (Exception) { }
                        string remoteVersion = table.Rows[0][1].ToString().Substring(0, 8);

                        if (localVersion == remoteVersion)
                        {
                            this.UpDateProgressBar(river.Name + " 모식도는 적합한 버전 입니다.", 100);
                            return false;
                        }
                    }

                    string seqNo = table.Rows[0]["SEQNO"].ToString();

                    this.UpDateProgressBar(river.Name + " 모식도를 다운로드 하고 있습니다.", 50);
                    string tempPath = Path.Combine("C:\\COSFIM\\GUI\\TEMP\\", "dia.zip");

                    string remoteVersion2
                        = this.connector.DiagramFileDownLoad(seqNo, tempPath, COSFIM.Provider.ModelType.FLDWAV);

                    // The zip is first extracted into the temp folder, then each file is moved
                    // into place.
                    ZipWrapper.Extract(tempPath, "C:\\COSFIM\\GUI\\TEMP\\");

                    // File.Delete does nothing when the file does not exist, and File.Move fails
                    // when the destination exists, so deleting first lets the move replace the old
                    // copy.
                    File.Delete(diaPath);
                    File.Move(Path.Combine("C:\\COSFIM\\GUI\\TEMP\\", diaFileName), diaPath);

                    File.Delete(mapPath);
                    File.Move(Path.Combine("C:\\COSFIM\\GUI\\TEMP\\", mapFileName), mapPath);

                    this.UpDateProgressBar(river.Name + " 모식도의 다운로드를 완료 했습니다.", 100);

                    fileVersionManager[river.FileCode] = remoteVersion2.Substring(0, 8);

                    return true;
                }
                UpDateProgressBar(river.Name + " 모식도의 조회 결과가 없습니다.", 100);
                return false;
            }
            catch (Exception ex)
            {
                // Offline, an error is expected, and the local diagram and map are reported as
                // read and treated as a success.
                if (!connector.IsConnect)
                {
                    this.UpDateProgressBar(river.Name + " 모식도를 파일폴더에서 읽었습니다.", 100);
                    return true;
                }
                else
                    this.UpDateProgressBar(river.Name + " 모식도를 다운로드 중 오류가 발생 했습니다.", 0);

                this.TraceWriter(ex);
                return false;
            }
        }

        private void ExpandDescriptionTextBox(bool isMultiLine)
        {
            int i = 0;

            // Expanding adds 50 pixels and collapsing removes them. For example, the water-system
            // combo moves from y 92 to 142, and the text box grows from 21 to 71 pixels high.
            if (isMultiLine)
                i = 50;
            else
                i = -50;

            foreach (Control c in this.Controls)
            {
                // The description label, the expand button and the text box itself stay in place;
                // every other direct child control moves.
                switch (c.Name)
                {
                    case "DefaultLabel2":
                    case "button_Expand":
                    case "textBox_Description":
                        break;
                    default:
                        c.Location = new Point(c.Location.X, c.Location.Y + i);
                        break;
                }
            }

            this.Height = this.Height + i;
            textBox_Description.Height = textBox_Description.Height + i;
        }

        /// <summary>
        /// 파일경로의 FWI 파일을 로드 합니다.
        /// </summary>
        /// <param name="filePath">Fwi 파일 경로</param>
        private void LoadFWI(string filePath)
        {
            try
            {
                // Uses the same monitor that UpDateModel enters.
                lock (this)
                {
                    // ReadRiver returns the index of the river the file belongs to. Selecting its
                    // list entry raises the selection handler when the index changes.
                    int index = riverSet.ReadRiver(filePath);

                    for (int i = 0; i < comboBox_WaterSystem.Items.Count; i++)
                    {
                        if (comboBox_WaterSystem.Items[i].ToString() == riverSet[index].Name)
                        {
                            comboBox_WaterSystem.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Read errors are shown to the user, not traced, and the selection stays as it
                // was.
                MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region toolbar menuItem
        private void MenuHandler(object sender, EventArgs e)
        {
            ToolStripMenuItem mnuItem = sender as ToolStripMenuItem;

            // Texts must match the captions set in InitializeComponent exactly, including "(&O)"
            // style mnemonics.
            switch (mnuItem.Text)
            {
                case "열기(&O)":
                    this.ToolBarOpen();
                    break;

                case "저장(&S)":
                    this.ToolBarSave();
                    break;

                case "모식도":
                    this.ToolBarDiagram();
                    break;

                case "조도계수":
                    this.ToolBarNCM();
                    break;

                case "수중보 상태":
                    this.ToolBarKRCHT();
                    break;

                case "수문자료":
                    this.ToolBarData();
                    break;

                case "단면":
                    this.MenuSection();
                    break;

                case "경계조건":
                    this.MenuCondtion();
                    break;

                case "주요지점":
                    this.MenuPoint();
                    break;

                case "출력설정":
                    this.MenuOutput();
                    break;

                case "모의환경":
                    this.MenuConfig();
                    break;

                case "파일관리":
                    this.MenuFileMgr();
                    break;

                case "모식도,유역도 관리":
                    this.MenuDiagramFileMgr();
                    break;

                case "입력 파일관리":
                    this.MenuFWIFileMgr();
                    break;

                case "수위결과 파일관리":
                    this.MenuWLResultFileMgr();
                    break;

                case "로그보기":
                    this.MenuTraceView();
                    break;

                case "정보(&I)":
                    this.OnInfo();
                    break;

                case "내용":
                    this.MenuHelp();
                    break;
            }
        }

        /// <summary>
        /// Virtual so a derived window can replace the about dialog.
        /// </summary>
        protected virtual void OnInfo()
        {
            AboutForm.DoModal();
        }

        private void menuItem_SaveFWI_Click(object sender, EventArgs e)
        {
            SaveLoadManager slm = new SaveLoadManager();
            slm.InitialDirectory = "C:\\COSFIM\\WRKSPACE\\";
            slm.Title = "입력 파일을 저장 합니다.";
            slm.Filter = "수리모형 입력 파일(.FWI)|*.FWI";

            if (slm.Save())
            {
                ((TextStreamWriter)DRARODOR.IO.StreamWriter.Open(slm.FileName)).Write(riverSet.CurrentRiver.ToString());
                UpDateProgressBar(riverSet.CurrentRiver.Name + " 수계의 입력 파일을 기록 했습니다.", 100);
            }
        }

        private void menuItem_SaveFWR_Click(object sender, EventArgs e)
        {
            SaveLoadManager slm = new SaveLoadManager();
            slm.InitialDirectory = "C:\\COSFIM\\GUI\\수리모형";
            slm.Title = "조도계수 파일을 저장 합니다.";
            slm.Filter = "수리모형 조도계수 파일(.FWR)|*.FWR";

            if (slm.Save())
            {
                // Only the roughness part of the current river is written; the input file is
                // unchanged.
                riverSet.CurrentRiver.SaveFWR(slm.FileName);
                UpDateProgressBar(riverSet.CurrentRiver.Name + " 수계의 조도계수 파일을 기록 했습니다.", 100);
            }
        }

        private void menuItem_SaveFWT_Click(object sender, EventArgs e)
        {
            SaveLoadManager slm = new SaveLoadManager();
            slm.InitialDirectory = "C:\\COSFIM\\GUI\\수리모형";
            slm.Title = "경계조건 파일을 저장 합니다.";
            slm.Filter = "수리모형 경계조건 파일(.FWT)|*.FWT";

            if (slm.Save())
            {
                riverSet.CurrentRiver.SaveFWT(slm.FileName);
                UpDateProgressBar(riverSet.CurrentRiver.Name + " 수계의 경계조건 파일을 기록 했습니다.", 100);
            }
        }

        private void menuItem_NDam_Click(object sender, EventArgs e)
        {
            string path = "C:\\COSFIM\\WRKSPACE\\FLDWAV.OPT";

            if (File.Exists(path))
            {
                // The second line of the option file, index 1, names the last input file relative
                // to the workspace folder, so the file needs at least two lines.
                string[] lines = ((TextStreamReader)DRARODOR.IO.StreamReader.Open(path)).ReadLines();
                path = "C:\\COSFIM\\WRKSPACE\\" + lines[1];

                if (File.Exists(path))
                {
                    // LoadFWI selects the river, then ChangeRiver and RefreshChildForms push it
                    // into the controls and open forms.
                    LoadFWI(path);
                    this.ChangeRiver();
                    UpDateProgressBar(riverSet.CurrentRiver.Name + " 수계의 입력 파일을 읽어 들였습니다.", 100);
                    this.RefreshChildForms();
                }
            }
        }

        private void menuItem_LoadFWI_Click(object sender, EventArgs e)
        {
            SaveLoadManager slm = new SaveLoadManager();
            slm.InitialDirectory = "C:\\COSFIM\\WRKSPACE\\";
            slm.Title = "입력 파일을 읽어 옵니다.";
            slm.Filter = "수리모형 입력 파일(.FWI)|*.FWI";

            if (slm.Load())
            {
                LoadFWI(slm.FileName);
                this.ChangeRiver();
                UpDateProgressBar(riverSet.CurrentRiver.Name + " 수계의 입력 파일을 읽어 들였습니다.", 100);
                this.RefreshChildForms();
            }
        }

        private void menuItem_LoadFWR_Click(object sender, EventArgs e)
        {
            SaveLoadManager slm = new SaveLoadManager();
            slm.InitialDirectory = "C:\\COSFIM\\GUI\\수리모형";
            slm.Title = "조도계수 파일을 읽어 옵니다.";
            slm.Filter = "수리모형 조도계수 파일(.FWR)|*.FWR";

            if (slm.Load())
            {
                // Only an open roughness form is bound again; the other forms keep their data
                // until they are refreshed.
                riverSet.CurrentRiver.ReadFWR(slm.FileName);
                UpDateProgressBar(riverSet.CurrentRiver.Name + " 수계의 조도계수 파일을 읽어 들였습니다.", 100);

                if (formManager.GetForm<NCMForm>() != null)
                    formManager.GetForm<NCMForm>()[0] = riverSet.CurrentRiver;
            }
        }

        private void menuItem_LoadFWT_Click(object sender, EventArgs e)
        {
            SaveLoadManager slm = new SaveLoadManager();
            slm.InitialDirectory = "C:\\COSFIM\\GUI\\수리모형";
            slm.Title = "경계조건 파일을 읽어 옵니다.";
            slm.Filter = "수리모형 경계조건 파일(.FWT)|*.FWT";

            if (slm.Load())
            {
                riverSet.CurrentRiver.ReadFWT(slm.FileName);
                UpDateProgressBar(riverSet.CurrentRiver.Name + " 수계의 경계조건 파일을 읽어 들였습니다.", 100);

                // Boundary conditions feed both the boundary and primary point forms, so both are
                // bound again.
                if (formManager.GetForm<BoundaryConditionForm>() != null)
                    formManager.GetForm<BoundaryConditionForm>()[0] = riverSet.CurrentRiver;

                if (formManager.GetForm<PrimaryPointForm>() != null)
                    formManager.GetForm<PrimaryPointForm>()[0] = riverSet.CurrentRiver;
            }
        }

        private void ToolBarOpen()
        {
            // Uses the fixed workspace path built from the current river's file code instead of a
            // file dialog.
            string filePath = string.Format("{0}{1}.FWI",
                            "C:\\COSFIM\\WRKSPACE\\", riverSet.CurrentRiver.FileCode);

            if (File.Exists(filePath))
            {
                try
                {
                    // Reads into the current river without touching the water-system selection.
                    riverSet.ReadCurrentRiver(filePath);
                    UpDateProgressBar(riverSet.CurrentRiver.Name + " 수계의 입력 파일을 읽어 들였습니다.", 100);
                    this.RefreshChildForms();
                }
                catch (Exception ex)
                {
                    this.UpDateProgressBar(ex.Message, 0);
                }
            }
            else
            {
                DRARODOR.Util.InfoMessage("현재 수계의 입력 파일이 존재하지 않습니다.");
            }
        }

        private void ToolBarSave()
        {
            string filePath = string.Format("{0}{1}.FWI",
                            "C:\\COSFIM\\WRKSPACE\\", riverSet.CurrentRiver.FileCode);

            ((TextStreamWriter)DRARODOR.IO.StreamWriter.Open(filePath)).Write(riverSet.CurrentRiver.ToString());
            UpDateProgressBar(riverSet.CurrentRiver.Name + " 수계의 입력 파일을 기록 했습니다.", 100);
        }

        private void ToolBarRun()
        {
            // IsRunning guards against a second run thread while the process is running.
            if (!this.process.IsRunning)
            {
                // An open data form is refreshed before the run starts.
                if (formManager.GetForm<DataForm>() != null)
                {
                    this.ToolBarData();
                }

                runThread = new Thread(new ThreadStart(this.RunModel));
                runThread.IsBackground = true;
                runThread.Start();

                MethodInvoker i0 = null;
                if (i0 == null)
                {
                    i0 = delegate()
                    {
                        this.toolBarButton_Run.Enabled = false;
                    };
                }
                // Called from the UI thread, Invoke runs the delegate at once, so the button is
                // disabled before this method returns.
                base.Invoke(i0);
            }
        }

        private void ToolBarDiagram()
        {
            formManager.ShowForm<DiagramForm>();
            DiagramForm ctrl = formManager.GetForm<DiagramForm>();

            // The diagram is bound to the river before its file code is set, and the click events
            // are wired in between.
            ctrl[0] = riverSet.CurrentRiver;

            ctrl.CanvasMouseClick -= new ObjectHandler(this.CanvasClick);
            ctrl.CanvasMouseClick += new ObjectHandler(this.CanvasClick);

            ctrl.ButtonAreaClick -= new EventHandler(this.ButtonAreaClick);
            ctrl.ButtonAreaClick += new EventHandler(this.ButtonAreaClick);

            ctrl.ShowVertical -= new EventHandler(this.ShowVertical);
            ctrl.ShowVertical += new EventHandler(this.ShowVertical);

            ctrl.FileCode = riverSet.CurrentRiver.FileCode;
        }

        private void ToolBarShowFile()
        {
            // The point is in toolBar's own coordinates, so toolBar.Location, which is (0, 24),
            // shows the menu 24 pixels below the toolbar's top-left corner.
            this.contextMenu_ShowFile.Show(toolBar, new Point(toolBar.Location.X, toolBar.Location.Y));
        }

        private void ToolBarNCM()
        {
            formManager.ShowForm<NCMForm>();
            NCMForm ncmForm = formManager.GetForm<NCMForm>();

            // The roughness form can ask for the file form through ShowFileForm, which only opens
            // when connected.
            ncmForm[0] = riverSet.CurrentRiver;

            ncmForm.ShowFileForm -= new EventHandler(this.ShowNCMFileForm);
            ncmForm.ShowFileForm += new EventHandler(this.ShowNCMFileForm);
        }

        private void ToolBarKRCHT()
        {
            formManager.ShowForm<KRCHTStateForm>();
            KRCHTStateForm krchtForm = formManager.GetForm<KRCHTStateForm>();

            // From the weir state form, ShowKRCHTForm opens the weir editor bound to the same
            // river.
            krchtForm[0] = riverSet.CurrentRiver;

            krchtForm.ShowKRCHTForm -= new EventHandler(this.ShowKRCHTForm);
            krchtForm.ShowKRCHTForm += new EventHandler(this.ShowKRCHTForm);
        }

        private void MenuSection()
        {
            formManager.ShowForm<SectionForm>();
            formManager.GetForm<SectionForm>()[0] = riverSet.CurrentRiver;
        }
        private void MenuFileMgr()
        {
            // The server file forms work only with a live connection and take the connector at
            // index 0 and the river set at index 1.
            if (connector.IsConnect)
            {
                formManager.ShowForm<FileForm>();
                this.formManager.GetForm<FileForm>()[0] = connector;
                this.formManager.GetForm<FileForm>()[1] = riverSet;
            }
        }

        private void MenuDiagramFileMgr()
        {
            if (connector.IsConnect)
            {
                formManager.ShowForm<DiagramFileForm>();

                this.formManager.GetForm<DiagramFileForm>()[0] = connector;
                this.formManager.GetForm<DiagramFileForm>()[1] = riverSet;
            }
        }

        private void MenuWLResultFileMgr()
        {
            if (connector.IsConnect)
            {
                formManager.ShowForm<ResultFileForm>();
                this.formManager.GetForm<ResultFileForm>()[0] = connector;
                this.formManager.GetForm<ResultFileForm>()[1] = riverSet;
            }
        }

        private void MenuFWIFileMgr()
        {
            if (connector.IsConnect)
            {
                formManager.ShowForm<FWIForm>();
                this.formManager.GetForm<FWIForm>()[0] = connector;
                this.formManager.GetForm<FWIForm>()[1] = riverSet;
                // Completing an input file download in this form loads that file and starts a run
                // through FWIForm_DownLoadCompleted.
                this.formManager.GetForm<FWIForm>().DownLoadCompleted
                    -= new EventHandler<FileCodeArgs>(FWIForm_DownLoadCompleted);
                this.formManager.GetForm<FWIForm>().DownLoadCompleted
                    += new EventHandler<FileCodeArgs>(FWIForm_DownLoadCompleted);
            }
        }

        private void MenuConfig()
        {
            formManager.ShowForm<ConfigForm>();
            formManager.GetForm<ConfigForm>()[0] = riverSet.CurrentRiver;
        }

        private void MenuOutput()
        {
            formManager.ShowForm<OutParameterForm>();
            formManager.GetForm<OutParameterForm>()[0] = riverSet.CurrentRiver;
        }

        private void MenuCondtion()
        {
            formManager.ShowForm<BoundaryConditionForm>();
            BoundaryConditionForm condtionForm = formManager.GetForm<BoundaryConditionForm>();

            condtionForm[0] = riverSet.CurrentRiver;

            // The boundary form's Save button uses the same save dialog as the toolbar's boundary
            // file save item.
            condtionForm.SaveClick -= new EventHandler(this.menuItem_SaveFWT_Click);
            condtionForm.SaveClick += new EventHandler(this.menuItem_SaveFWT_Click);
        }

        private void MenuPoint()
        {
            formManager.ShowForm<PrimaryPointForm>();
            formManager.GetForm<PrimaryPointForm>()[0] = riverSet.CurrentRiver;
        }

        private void MenuTraceView()
        {
            // GetTotalMemory(true) forces a collection first, and the integer division by 1048576
            // gives whole megabytes. For example, 52,000,000 bytes gives 49, shown as "49.000".
            System.Diagnostics.Trace.WriteLine(
                        string.Format("전체 사용자 할당 메모리: {0} Mega Bytes",
                        (GC.GetTotalMemory(true) / 1048576).ToString("0.000")));

            formManager.ShowForm<COSFIMTraceView>();
        }

        public COSFIM.Provider.BaseProvider Connector
        {
            set
            {
                connector = value;

                // The version and connection info are appended to the current title each time this
                // setter runs.
                this.Text = string.Format("{0} Ver {1} - {2}",
                    this.Text, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), connector.Info);

                try
                {
                    if (connector.IsConnect)
                    {
                        // The file and diagram management menus are shown only to operator
                        // accounts.
                        파일관리ToolStripMenuItem.Visible = connector.Power == COSFIM.Provider.Power.운영자;
                        모식도유역도관리ToolStripMenuItem.Visible = connector.Power == COSFIM.Provider.Power.운영자;

                        // When the local model program is missing or older than the server's
                        // version, the user is asked whether to download it.
                        if (this.IsModelUpDate())
                        {
                            if (DRARODOR.Util.YesNoMessage("현재 모형은 구버전 입니다.\n최신버전으로 업데이트 하시겠습니까?")
                            == DialogResult.Yes)
                            {
                                this.UpDateModel();
                            }
                        }
                    }
                }
                finally
                {
                    // The finally block runs even if the version check throws, so the process and
                    // the water-system list are always built.
                    process = new Process(riverSet);
                    process.ProgressProcess += new ProgressProcessEventHandler(process_Progress);

                    BasinSPECReader basinSPEC = new BasinSPECReader("C:\\COSFIM\\GUI\\BASIN.SPEC");
                    DamSPECReader damSPEC = new DamSPECReader("C:\\COSFIM\\GUI\\DAM.SPEC");

                    comboBox_WaterSystem.BeginUpdate();

                    foreach (River river in riverSet)
                    {
                        // Operators see every river. Other accounts see a river when the water
                        // system of a dam with the river's name is allowed, when the river code is
                        // allowed, or when the parent file code's code is allowed.
                        if (connector.Power == COSFIM.Provider.Power.운영자)
                        {
                            comboBox_WaterSystem.Items.Add(river.Name);
                        }
                        else
                        {
                            string powerCode = null;
                            // Permission codes are padded to seven digits with trailing zeros; for
                            // example 1001 becomes "1001000".
                            powerCode = river.Code.ToString().PadRight(7, '0');

                            if (IsContainsDam(damSPEC, river.Name))
                            {
                                comboBox_WaterSystem.Items.Add(river.Name);
                            }
                            else if (connector.IsContainPower(powerCode))
                            {
                                comboBox_WaterSystem.Items.Add(river.Name);
                            }
                            else
                            {
                                // Looks up the parent file code among basins, then among dams.
                                // Later matches overwrite earlier ones, so a dam match takes
                                // precedence.
                                foreach (BasinSPECData dat in basinSPEC)
                                {
                                    if (dat.FileCode == river.ParentFileCode)
                                    {
                                        powerCode = dat.Code.ToString().PadRight(7, '0');
                                    }
                                }

                                foreach (DamSPECData dat in damSPEC)
                                {
                                    if (dat.FileCode == river.ParentFileCode)
                                    {
                                        powerCode = dat.WaterSystem.ToString().PadRight(7, '0');
                                    }
                                }

                                if (connector.IsContainPower(powerCode))
                                {
                                    comboBox_WaterSystem.Items.Add(river.Name);
                                }
                            }
                        }
                    }
                    comboBox_WaterSystem.EndUpdate();

                    // With at least one permitted river, the last run's water system is selected
                    // and its spec files fetched. With none, the user is told and the window
                    // closes.
                    if (comboBox_WaterSystem.Items.Count > 0)
                    {
                        this.NDamLoad();
                        this.DownLoadSpecFile();
                    }
                    else
                    {
                        DRARODOR.Util.InfoMessage("수행할 수 있는 수계의 권한이 하나도 없습니다.");
                        base.Close();
                    }
                }
            }
        }

        void process_Progress(object sender, IProgressProcess e)
        {
            try
            {
                // Raised during a run on the worker thread; UpDateProgressBar moves the update
                // onto the UI thread.
                this.UpDateProgressBar(e.Description, e.Percent);
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        /// <summary>
        /// 댐이 속한 수계에 대한 권한이 있는지 검사합니다.
        /// </summary>
        private bool IsContainsDam(DamSPECReader damReader, string damName)
        {
            try
            {
                // A name that is not in the dam list throws, and the catch turns that into false.
                int code = damReader[damName].WaterSystem;
                if (connector.IsContainPower(code.ToString().PadRight(7, '0')))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        private bool IsModelUpDate()
        {
            // A missing model program counts as out of date, so the update offer also installs it.
            if (!File.Exists("C:\\COSFIM\\BIN\\FLDWAV.EXE"))
            {
                return true;
            }

            Version local = COSFIM.VersionHelper.GetVersion("C:\\COSFIM\\BIN\\FLDWAV.EXE");
            Version server = connector.GetFLDWAVVersion();

            // Compares full Version values, so a local version lower than the server's means an
            // update is needed.
            if (local < server)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void UpDateModel()
        {
            // The monitor taken here is released in helper_DownloadCompleted when the asynchronous
            // download finishes.
            Monitor.Enter(this);
            DownLoadHelper dhelp = new DownLoadHelper(Define.GetModelURL("fldwav.zip"));
            dhelp.DownloadCompleted += new EventHandler(helper_DownloadCompleted);
            string filePath = Path.Combine("C:\\COSFIM\\GUI\\TEMP\\", "fldwav.zip");
            dhelp.DownLoadAsync(filePath);
        }

        private void helper_DownloadCompleted(object sender, EventArgs e)
        {
            try
            {
                string filePath = Path.Combine("C:\\COSFIM\\GUI\\TEMP\\", "fldwav.zip");
                // The downloaded zip is extracted over the model program folder. The helper is
                // then disposed and the monitor released even if extraction throws.
                ZipWrapper.Extract(filePath, "C:\\COSFIM\\BIN\\");
            }
            finally
            {
                (sender as IDisposable).Dispose();
                Monitor.Exit(this);
            }
        }

        public void CosfimRefresh(string waterSystemName)
        {
            // Called after a hydrologic run finishes for the named water system; nothing happens
            // unless the user agrees to refresh.
            if (DRARODOR.Util.YesNoMessage(
                waterSystemName + "의 수문 모의를 완료 했습니다.\n수문자료를 갱신 하시겠습니까?")
                == DialogResult.Yes)
            {
                River newRiver = this.riverSet[waterSystemName];

                // An unknown water-system name throws, so the caller must pass a name held by
                // riverSet.
                if (newRiver == null)
                {
                    throw new ArgumentException("존재하지 않는 수계 입니다.");
                }

                // Rivers with the same parent file code can switch directly. Otherwise the list
                // selection moves and the new river's base files are read before switching.
                if (this.riverSet.CurrentRiver.ParentFileCode == newRiver.ParentFileCode)
                {
                    this.ChangeRiver(newRiver);
                    this.RefreshData(newRiver);
                }
                else
                {
                    this.SetWaterSystem(waterSystemName);
                    newRiver.InitRead();
                    this.ChangeRiver(newRiver);
                    this.RefreshData(newRiver);
                }

                // Re-applies the current river to the controls before the open child forms are
                // refreshed.
                this.ChangeRiver();
                this.RefreshChildForms();
            }
        }

        private void ToolBarRefresh()
        {
            River river = riverSet.CurrentRiver;
            this.ChangeRiver(river);
            this.RefreshData(river);
        }

        private void RefreshData()
        {
            this.RefreshData(riverSet.CurrentRiver);
        }

        private void RefreshData(River river)
        {
            try
            {
                // A missing stream data file shows its name in a message box; other errors only
                // change the status bar and are traced.
                river.RefreshStreamData();

                this.UpDateProgressBar(river.Name + "의 수문자료를 읽어 왔습니다.", 100);
            }
            catch (FileNotFoundException filNotFound)
            {
                string msg = string.Format("{0}\n{1}", filNotFound.Message, filNotFound.FileName);
                this.UpDateProgressBar(river.Name + "의 수문자료를 읽어 오는데 실패 했습니다.", 0);
                MessageBox.Show(msg, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.TraceWriter(filNotFound);
            }
            catch (Exception ex)
            {
                this.UpDateProgressBar(river.Name + "의 수문자료를 읽어 오는데 실패 했습니다.", 0);
                this.TraceWriter(ex);
            }
        }

        private void MenuHelp()
        {
            string path = "C:\\COSFIM\\GUI\\Manual\\FLDWAV.HWP";

            // Offline, the local manual is opened directly with no version check.
            if (connector.IsConnect == false)
            {
                System.Diagnostics.Process.Start(path);
            }
            else
            {
                // Online, the manual is downloaded when it is outdated or when the file is
                // missing.
                if (IsManualUpDate() == false)
                {
                    if (File.Exists(path))
                    {
                        System.Diagnostics.Process.Start(path);
                    }
                    else
                    {
                        DownLoadManual();
                    }
                }
                else
                {
                    DownLoadManual();
                }
            }
        }

        private bool IsManualUpDate()
        {
            if (!File.Exists("C:\\COSFIM\\GUI\\Manual\\FLDWAV.HWP"))
            {
                return true;
            }

            string localVersion = null;
            // A missing version key counts as outdated. A stored value that Version cannot parse
            // throws to the caller.
            try { localVersion = manualVersionManager["FLDWAV_MANUAL"]; }
            catch (Exception) { return true; }

            Version local = new Version(localVersion);
            Version server = connector.GetVersion(VersionType.FLDWAV_Manual);

            if (local < server)
                return true;
            else
                return false;
        }

        private void DownLoadManual()
        {
            // Downloads asynchronously; help_DownloadCompleted extracts, records the version and
            // opens the manual.
            DownLoadHelper help = new DownLoadHelper(Define.GetModelURL("FldwavManual.ZIP"));
            help.DownloadCompleted += new EventHandler(help_DownloadCompleted);
            help.DownLoadAsync("C:\\COSFIM\\GUI\\TEMP\\FLDWAV.ZIP");
        }

        void help_DownloadCompleted(object sender, EventArgs e)
        {

            ZipWrapper.Extract("C:\\COSFIM\\GUI\\TEMP\\FLDWAV.ZIP", "C:\\COSFIM\\GUI\\Manual\\");
            // The stored manual version is read from the server again after extraction, not taken
            // from the zip.
            manualVersionManager["FLDWAV_MANUAL"]
               = connector.GetVersion(VersionType.FLDWAV_Manual).ToString();
            System.Diagnostics.Process.Start("C:\\COSFIM\\GUI\\Manual\\FLDWAV.HWP");
            (sender as IDisposable).Dispose();
        }

        private void ToolBarData()
        {
            try
            {
                // If showing or binding the data form throws, the current river's base files are
                // read again and the method calls itself.
                formManager.ShowForm<DataForm>();
                formManager.GetForm<DataForm>()[0] = riverSet.CurrentRiver;
            }
            catch
            {
                riverSet.CurrentRiver.InitRead();
                this.ToolBarData();
            }
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // The process is disposed first, then both version maps are written; write errors are
            // ignored so closing still goes on.
            if (process != null)
            {
                process.Dispose();
            }

            try
            {
                string configPath = Path.Combine("C:\\COSFIM\\GUI\\수리모형", "Version");
                fileVersionManager.Write(configPath);
            }
            catch
            {
            }

            try
            {
                string configPath = Path.Combine("C:\\COSFIM\\GUI\\Manual\\", "Version");
                manualVersionManager.Write(configPath);
            }
            catch
            {
            }

            // Child forms close before the designer components and the base window are disposed.
            this.CloseAllForm();

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout. Control Text and Tag values here are the keys matched by
        /// MenuHandler, toolBar_ButtonClick and ShowFileHandler, and the ImageList key order fixes
        /// the image indexes used in AddQuickMenu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlForm));
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem1 = new DRARODOR.Controls.Default.DefaultComboBoxItem("30", 30);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem2 = new DRARODOR.Controls.Default.DefaultComboBoxItem("60", 60);
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.button_FormClose = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Expand = new DRARODOR.Controls.Default.DefaultImageButton();
            this.contextMenu_ShowFile = new System.Windows.Forms.ContextMenu();
            this.MenuItem24 = new System.Windows.Forms.MenuItem();
            this.MenuItem23 = new System.Windows.Forms.MenuItem();
            this.MenuItem25 = new System.Windows.Forms.MenuItem();
            this.MenuItem26 = new System.Windows.Forms.MenuItem();
            this.MenuItem27 = new System.Windows.Forms.MenuItem();
            this.MenuItem28 = new System.Windows.Forms.MenuItem();
            this.MenuItem29 = new System.Windows.Forms.MenuItem();
            this.MenuItem30 = new System.Windows.Forms.MenuItem();
            this.MenuItem31 = new System.Windows.Forms.MenuItem();
            this.MenuItem32 = new System.Windows.Forms.MenuItem();
            this.MenuItem33 = new System.Windows.Forms.MenuItem();
            this.MenuItem34 = new System.Windows.Forms.MenuItem();
            this.label6 = new DRARODOR.Controls.Default.DefaultLabel();
            this.label7 = new DRARODOR.Controls.Default.DefaultLabel();
            this.timePicker_End = new COSFIM.Controls.TimePicker();
            this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.timePicker_Start = new COSFIM.Controls.TimePicker();
            this.comboBox_WaterSystem = new System.Windows.Forms.ComboBox();
            this.menuItem_SaveFWR = new System.Windows.Forms.MenuItem();
            this.menuItem_SaveFWT = new System.Windows.Forms.MenuItem();
            this.menuItem_SaveFWI = new System.Windows.Forms.MenuItem();
            this.toolBarButton_Diagram = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Run = new System.Windows.Forms.ToolBarButton();
            this.contextMenu_SaveFile = new System.Windows.Forms.ContextMenu();
            this.toolBarButton_Sep03 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Save = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Open = new System.Windows.Forms.ToolBarButton();
            this.contextMenu_LoadFile = new System.Windows.Forms.ContextMenu();
            this.menuItem_NDam = new System.Windows.Forms.MenuItem();
            this.menuItem_LoadFWI = new System.Windows.Forms.MenuItem();
            this.menuItem_LoadFWR = new System.Windows.Forms.MenuItem();
            this.menuItem_LoadFWT = new System.Windows.Forms.MenuItem();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.toolBarButton_ShowFile = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Roughness = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_WeirState = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Data = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Sep00 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Refresh = new System.Windows.Forms.ToolBarButton();
            this.textBox_Description = new System.Windows.Forms.TextBox();
            this.progressStatusBar = new DRARODOR.Controls.ProgressStatusBar();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.파일FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.열기OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.저장SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.수계설정HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.단면ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.경계조건ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.주요지점ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.도구TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.출력설정ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.모의환경ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.파일관리ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.입력파일관리ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.수위결과파일관리ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.모식도유역도관리ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.로그보기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.도움말HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.정보IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.내용ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBox_TimeUnit = new DRARODOR.Controls.Default.DefaultComboBox();
            this.numberBox_TotalHour = new System.Windows.Forms.NumericUpDown();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberBox_TotalHour)).BeginInit();
            this.SuspendLayout();
            // 
            // ImageList
            // 
            this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList.Images.SetKeyName(0, "new.ico");
            this.ImageList.Images.SetKeyName(1, "open.png");
            this.ImageList.Images.SetKeyName(2, "save.png");
            this.ImageList.Images.SetKeyName(3, "zoom.png");
            this.ImageList.Images.SetKeyName(4, "book.png");
            this.ImageList.Images.SetKeyName(5, "map.gif");
            this.ImageList.Images.SetKeyName(6, "internalweir.ico");
            this.ImageList.Images.SetKeyName(7, "Roughness.ico");
            this.ImageList.Images.SetKeyName(8, "run.png");
            this.ImageList.Images.SetKeyName(9, "diagram.ico");
            this.ImageList.Images.SetKeyName(10, "refresh.png");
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
            this.button_FormClose.ImageNormal = Core.Properties.Resources.delete;
            this.button_FormClose.ImagePressed = null;
            this.button_FormClose.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_FormClose.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_FormClose.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_FormClose.Location = new System.Drawing.Point(232, 142);
            this.button_FormClose.Name = "button_FormClose";
            this.button_FormClose.OffsetPressedContent = true;
            this.button_FormClose.Size = new System.Drawing.Size(72, 23);
            this.button_FormClose.StretchImage = false;
            this.button_FormClose.TabIndex = 100;
            this.button_FormClose.Text = "창닫기";
            this.button_FormClose.TextDropShadow = true;
            this.button_FormClose.Click += new System.EventHandler(this.button_FormClose_Click);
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
            this.button_Expand.ImageNormal = Core.Properties.Resources.expand;
            this.button_Expand.ImagePressed = null;
            this.button_Expand.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Expand.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Expand.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Expand.Location = new System.Drawing.Point(328, 65);
            this.button_Expand.Name = "button_Expand";
            this.button_Expand.OffsetPressedContent = true;
            this.button_Expand.Size = new System.Drawing.Size(72, 23);
            this.button_Expand.StretchImage = false;
            this.button_Expand.TabIndex = 99;
            this.button_Expand.Text = "확장";
            this.button_Expand.TextDropShadow = true;
            this.button_Expand.Click += new System.EventHandler(this.button_Expand_Click);
            // 
            // contextMenu_ShowFile
            // 
            this.contextMenu_ShowFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem24,
            this.MenuItem23,
            this.MenuItem25,
            this.MenuItem26,
            this.MenuItem27,
            this.MenuItem28,
            this.MenuItem29,
            this.MenuItem30,
            this.MenuItem31,
            this.MenuItem32,
            this.MenuItem33,
            this.MenuItem34});
            // 
            // MenuItem24
            // 
            this.MenuItem24.Index = 0;
            this.MenuItem24.Text = "실측단면(FWV)";
            // 
            // MenuItem23
            // 
            this.MenuItem23.Index = 1;
            this.MenuItem23.Text = "조도계수(FWR)";
            // 
            // MenuItem25
            // 
            this.MenuItem25.Index = 2;
            this.MenuItem25.Text = "경계조건(FWT)";
            // 
            // MenuItem26
            // 
            this.MenuItem26.Index = 3;
            this.MenuItem26.Text = "-";
            // 
            // MenuItem27
            // 
            this.MenuItem27.Index = 4;
            this.MenuItem27.Text = "결과유량(OQT)";
            // 
            // MenuItem28
            // 
            this.MenuItem28.Index = 5;
            this.MenuItem28.Text = "결과유속(OVT)";
            // 
            // MenuItem29
            // 
            this.MenuItem29.Index = 6;
            this.MenuItem29.Text = "결과수위(OWL)";
            // 
            // MenuItem30
            // 
            this.MenuItem30.Index = 7;
            this.MenuItem30.Text = "-";
            // 
            // MenuItem31
            // 
            this.MenuItem31.Index = 8;
            this.MenuItem31.Text = "결과(FWO)";
            // 
            // MenuItem32
            // 
            this.MenuItem32.Index = 9;
            this.MenuItem32.Text = "입력(FWI)";
            // 
            // MenuItem33
            // 
            this.MenuItem33.Index = 10;
            this.MenuItem33.Text = "요약(REP)";
            // 
            // MenuItem34
            // 
            this.MenuItem34.Index = 11;
            this.MenuItem34.Text = "주요조절점(OCP)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Sienna;
            this.label6.Location = new System.Drawing.Point(12, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 96;
            this.label6.Text = "총연산시간";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Sienna;
            this.label7.Location = new System.Drawing.Point(144, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 95;
            this.label7.Text = "분석단위";
            // 
            // timePicker_End
            // 
            this.timePicker_End.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.timePicker_End.Enabled = false;
            this.timePicker_End.ForeColor = System.Drawing.Color.Sienna;
            this.timePicker_End.Location = new System.Drawing.Point(8, 166);
            this.timePicker_End.Name = "timePicker_End";
            this.timePicker_End.SimpleDateTime = new DRARODOR.Data.SimpleDateTime(new System.DateTime(2008, 1, 4, 13, 0, 0, 0));
            this.timePicker_End.Size = new System.Drawing.Size(224, 24);
            this.timePicker_End.TabIndex = 93;
            this.timePicker_End.TimeInteval = 60;
            this.timePicker_End.Title = "종료";
            // 
            // DefaultLabel1
            // 
            this.DefaultLabel1.AutoSize = true;
            this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel1.Location = new System.Drawing.Point(12, 96);
            this.DefaultLabel1.Name = "DefaultLabel1";
            this.DefaultLabel1.Size = new System.Drawing.Size(37, 12);
            this.DefaultLabel1.TabIndex = 90;
            this.DefaultLabel1.Text = "수계 :";
            // 
            // DefaultLabel2
            // 
            this.DefaultLabel2.AutoSize = true;
            this.DefaultLabel2.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel2.Location = new System.Drawing.Point(12, 70);
            this.DefaultLabel2.Name = "DefaultLabel2";
            this.DefaultLabel2.Size = new System.Drawing.Size(37, 12);
            this.DefaultLabel2.TabIndex = 91;
            this.DefaultLabel2.Text = "설명 :";
            // 
            // timePicker_Start
            // 
            this.timePicker_Start.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.timePicker_Start.ForeColor = System.Drawing.Color.Sienna;
            this.timePicker_Start.Location = new System.Drawing.Point(8, 141);
            this.timePicker_Start.Name = "timePicker_Start";
            this.timePicker_Start.SimpleDateTime = new DRARODOR.Data.SimpleDateTime(new System.DateTime(2008, 1, 4, 13, 0, 0, 0));
            this.timePicker_Start.Size = new System.Drawing.Size(224, 24);
            this.timePicker_Start.TabIndex = 94;
            this.timePicker_Start.TimeInteval = 60;
            this.timePicker_Start.Title = "시작";
            this.timePicker_Start.ValueChanged += new System.EventHandler(this.timePicker_Start_ValueChanged);
            this.timePicker_Start.ControlChanged += new System.EventHandler(this.timePicker_Start_ControlChanged);
            // 
            // comboBox_WaterSystem
            // 
            this.comboBox_WaterSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WaterSystem.Location = new System.Drawing.Point(52, 92);
            this.comboBox_WaterSystem.Name = "comboBox_WaterSystem";
            this.comboBox_WaterSystem.Size = new System.Drawing.Size(96, 20);
            this.comboBox_WaterSystem.TabIndex = 92;
            this.comboBox_WaterSystem.SelectedIndexChanged += new System.EventHandler(this.comboBox_WaterSyste_SelectedIndexChanged);
            // 
            // menuItem_SaveFWR
            // 
            this.menuItem_SaveFWR.Index = 1;
            this.menuItem_SaveFWR.Text = "조도계수(*.FWR)";
            this.menuItem_SaveFWR.Click += new System.EventHandler(this.menuItem_SaveFWR_Click);
            // 
            // menuItem_SaveFWT
            // 
            this.menuItem_SaveFWT.Index = 2;
            this.menuItem_SaveFWT.Text = "경계조건(*.FWT)";
            this.menuItem_SaveFWT.Click += new System.EventHandler(this.menuItem_SaveFWT_Click);
            // 
            // menuItem_SaveFWI
            // 
            this.menuItem_SaveFWI.Index = 0;
            this.menuItem_SaveFWI.Text = "입력파일(*.FWI)";
            this.menuItem_SaveFWI.Click += new System.EventHandler(this.menuItem_SaveFWI_Click);
            // 
            // toolBarButton_Diagram
            // 
            this.toolBarButton_Diagram.ImageIndex = 9;
            this.toolBarButton_Diagram.Name = "toolBarButton_Diagram";
            this.toolBarButton_Diagram.Tag = "모식도";
            this.toolBarButton_Diagram.ToolTipText = "현재 구분의 모식도 화면을 보입니다.";
            // 
            // toolBarButton_Run
            // 
            this.toolBarButton_Run.ImageIndex = 8;
            this.toolBarButton_Run.Name = "toolBarButton_Run";
            this.toolBarButton_Run.Tag = "수행";
            this.toolBarButton_Run.ToolTipText = "현재 구분에 대한 수리학적 모의를 수행합니다.(F5, 마우스 우클릭)";
            // 
            // contextMenu_SaveFile
            // 
            this.contextMenu_SaveFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_SaveFWI,
            this.menuItem_SaveFWR,
            this.menuItem_SaveFWT});
            // 
            // toolBarButton_Sep03
            // 
            this.toolBarButton_Sep03.Name = "toolBarButton_Sep03";
            this.toolBarButton_Sep03.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton_Save
            // 
            this.toolBarButton_Save.DropDownMenu = this.contextMenu_SaveFile;
            this.toolBarButton_Save.ImageIndex = 2;
            this.toolBarButton_Save.Name = "toolBarButton_Save";
            this.toolBarButton_Save.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.toolBarButton_Save.Tag = "저장";
            this.toolBarButton_Save.ToolTipText = "현재 구분의 입력을 저장합니다.";
            // 
            // toolBarButton_Open
            // 
            this.toolBarButton_Open.DropDownMenu = this.contextMenu_LoadFile;
            this.toolBarButton_Open.ImageIndex = 1;
            this.toolBarButton_Open.Name = "toolBarButton_Open";
            this.toolBarButton_Open.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.toolBarButton_Open.Tag = "열기";
            this.toolBarButton_Open.ToolTipText = "현재 구분의 입력 파일을 가져옵니다.";
            // 
            // contextMenu_LoadFile
            // 
            this.contextMenu_LoadFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_NDam,
            this.menuItem_LoadFWI,
            this.menuItem_LoadFWR,
            this.menuItem_LoadFWT});
            // 
            // menuItem_NDam
            // 
            this.menuItem_NDam.Index = 0;
            this.menuItem_NDam.Text = "최종수행 읽기";
            this.menuItem_NDam.Click += new System.EventHandler(this.menuItem_NDam_Click);
            // 
            // menuItem_LoadFWI
            // 
            this.menuItem_LoadFWI.Index = 1;
            this.menuItem_LoadFWI.Text = "입력파일(*.FWI)";
            this.menuItem_LoadFWI.Click += new System.EventHandler(this.menuItem_LoadFWI_Click);
            // 
            // menuItem_LoadFWR
            // 
            this.menuItem_LoadFWR.Index = 2;
            this.menuItem_LoadFWR.Text = "조도계수(*.FWR)";
            this.menuItem_LoadFWR.Click += new System.EventHandler(this.menuItem_LoadFWR_Click);
            // 
            // menuItem_LoadFWT
            // 
            this.menuItem_LoadFWT.Index = 3;
            this.menuItem_LoadFWT.Text = "경계조건(*.FWT)";
            this.menuItem_LoadFWT.Click += new System.EventHandler(this.menuItem_LoadFWT_Click);
            // 
            // toolBar
            // 
            this.toolBar.AutoSize = false;
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton_Open,
            this.toolBarButton_Save,
            this.toolBarButton_Run,
            this.toolBarButton_Sep03,
            this.toolBarButton_Diagram,
            this.toolBarButton_ShowFile,
            this.toolBarButton_Roughness,
            this.toolBarButton_WeirState,
            this.toolBarButton_Data,
            this.toolBarButton_Sep00,
            this.toolBarButton_Refresh});
            this.toolBar.ButtonSize = new System.Drawing.Size(20, 20);
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.ImageList;
            this.toolBar.Location = new System.Drawing.Point(0, 24);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(408, 28);
            this.toolBar.TabIndex = 88;
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // toolBarButton_ShowFile
            // 
            this.toolBarButton_ShowFile.ImageIndex = 4;
            this.toolBarButton_ShowFile.Name = "toolBarButton_ShowFile";
            this.toolBarButton_ShowFile.Tag = "파일보기";
            this.toolBarButton_ShowFile.ToolTipText = "파일을 오픈 합니다.";
            // 
            // toolBarButton_Roughness
            // 
            this.toolBarButton_Roughness.ImageIndex = 7;
            this.toolBarButton_Roughness.Name = "toolBarButton_Roughness";
            this.toolBarButton_Roughness.Tag = "조도계수";
            this.toolBarButton_Roughness.ToolTipText = "조도계수를 설정합니다.";
            // 
            // toolBarButton_WeirState
            // 
            this.toolBarButton_WeirState.ImageIndex = 6;
            this.toolBarButton_WeirState.Name = "toolBarButton_WeirState";
            this.toolBarButton_WeirState.Tag = "수중보 상태";
            this.toolBarButton_WeirState.ToolTipText = "수중보의 상태를 설정합니다.";
            // 
            // toolBarButton_Data
            // 
            this.toolBarButton_Data.ImageIndex = 3;
            this.toolBarButton_Data.Name = "toolBarButton_Data";
            this.toolBarButton_Data.Tag = "수문자료";
            this.toolBarButton_Data.ToolTipText = "현재 구분에 대한 수문자료를 확인합니다";
            // 
            // toolBarButton_Sep00
            // 
            this.toolBarButton_Sep00.Name = "toolBarButton_Sep00";
            this.toolBarButton_Sep00.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton_Refresh
            // 
            this.toolBarButton_Refresh.ImageIndex = 10;
            this.toolBarButton_Refresh.Name = "toolBarButton_Refresh";
            this.toolBarButton_Refresh.Tag = "갱신";
            this.toolBarButton_Refresh.ToolTipText = "수문 모형의 자료를 다시 가져옵니다.";
            // 
            // textBox_Description
            // 
            this.textBox_Description.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Description.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Description.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox_Description.Location = new System.Drawing.Point(52, 66);
            this.textBox_Description.Name = "textBox_Description";
            this.textBox_Description.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Description.Size = new System.Drawing.Size(268, 21);
            this.textBox_Description.TabIndex = 89;
            this.textBox_Description.TextChanged += new System.EventHandler(this.textBox_Description_TextChanged);
            // 
            // progressStatusBar
            // 
            this.progressStatusBar.Location = new System.Drawing.Point(0, 197);
            this.progressStatusBar.Name = "progressStatusBar";
            this.progressStatusBar.Size = new System.Drawing.Size(408, 22);
            this.progressStatusBar.TabIndex = 101;
            this.progressStatusBar.Value = 0;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.파일FToolStripMenuItem,
            this.수계설정HToolStripMenuItem,
            this.도구TToolStripMenuItem,
            this.도움말HToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(408, 24);
            this.menuStrip.TabIndex = 102;
            this.menuStrip.Text = "menuStrip1";
            // 
            // 파일FToolStripMenuItem
            // 
            this.파일FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.열기OToolStripMenuItem,
            this.저장SToolStripMenuItem});
            this.파일FToolStripMenuItem.Name = "파일FToolStripMenuItem";
            this.파일FToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.파일FToolStripMenuItem.Text = "파일(&F)";
            // 
            // 열기OToolStripMenuItem
            // 
            this.열기OToolStripMenuItem.Image = Core.Properties.Resources.open;
            this.열기OToolStripMenuItem.Name = "열기OToolStripMenuItem";
            this.열기OToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.열기OToolStripMenuItem.Text = "열기(&O)";
            // 
            // 저장SToolStripMenuItem
            // 
            this.저장SToolStripMenuItem.Image = Core.Properties.Resources.save;
            this.저장SToolStripMenuItem.Name = "저장SToolStripMenuItem";
            this.저장SToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.저장SToolStripMenuItem.Text = "저장(&S)";
            // 
            // 수계설정HToolStripMenuItem
            // 
            this.수계설정HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.단면ToolStripMenuItem,
            this.경계조건ToolStripMenuItem,
            this.주요지점ToolStripMenuItem});
            this.수계설정HToolStripMenuItem.Name = "수계설정HToolStripMenuItem";
            this.수계설정HToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.수계설정HToolStripMenuItem.Text = "수계설정(&H)";
            // 
            // 단면ToolStripMenuItem
            // 
            this.단면ToolStripMenuItem.Name = "단면ToolStripMenuItem";
            this.단면ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.단면ToolStripMenuItem.Text = "단면";
            // 
            // 경계조건ToolStripMenuItem
            // 
            this.경계조건ToolStripMenuItem.Name = "경계조건ToolStripMenuItem";
            this.경계조건ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.경계조건ToolStripMenuItem.Text = "경계조건";
            // 
            // 주요지점ToolStripMenuItem
            // 
            this.주요지점ToolStripMenuItem.Name = "주요지점ToolStripMenuItem";
            this.주요지점ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.주요지점ToolStripMenuItem.Text = "주요지점";
            // 
            // 도구TToolStripMenuItem
            // 
            this.도구TToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.출력설정ToolStripMenuItem,
            this.모의환경ToolStripMenuItem,
            this.파일관리ToolStripMenuItem,
            this.입력파일관리ToolStripMenuItem,
            this.수위결과파일관리ToolStripMenuItem,
            this.모식도유역도관리ToolStripMenuItem,
            this.로그보기ToolStripMenuItem});
            this.도구TToolStripMenuItem.Image = Core.Properties.Resources.properties;
            this.도구TToolStripMenuItem.Name = "도구TToolStripMenuItem";
            this.도구TToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
            this.도구TToolStripMenuItem.Text = "도구(&T)";
            // 
            // 출력설정ToolStripMenuItem
            // 
            this.출력설정ToolStripMenuItem.Name = "출력설정ToolStripMenuItem";
            this.출력설정ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.출력설정ToolStripMenuItem.Text = "출력설정";
            // 
            // 모의환경ToolStripMenuItem
            // 
            this.모의환경ToolStripMenuItem.Name = "모의환경ToolStripMenuItem";
            this.모의환경ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.모의환경ToolStripMenuItem.Text = "모의환경";
            // 
            // 파일관리ToolStripMenuItem
            // 
            this.파일관리ToolStripMenuItem.Name = "파일관리ToolStripMenuItem";
            this.파일관리ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.파일관리ToolStripMenuItem.Text = "파일관리";
            // 
            // 입력파일관리ToolStripMenuItem
            // 
            this.입력파일관리ToolStripMenuItem.Name = "입력파일관리ToolStripMenuItem";
            this.입력파일관리ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.입력파일관리ToolStripMenuItem.Text = "입력 파일관리";
            // 
            // 수위결과파일관리ToolStripMenuItem
            // 
            this.수위결과파일관리ToolStripMenuItem.Name = "수위결과파일관리ToolStripMenuItem";
            this.수위결과파일관리ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.수위결과파일관리ToolStripMenuItem.Text = "수위결과 파일관리";
            // 
            // 모식도유역도관리ToolStripMenuItem
            // 
            this.모식도유역도관리ToolStripMenuItem.Name = "모식도유역도관리ToolStripMenuItem";
            this.모식도유역도관리ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.모식도유역도관리ToolStripMenuItem.Text = "모식도,유역도 관리";
            // 
            // 로그보기ToolStripMenuItem
            // 
            this.로그보기ToolStripMenuItem.Name = "로그보기ToolStripMenuItem";
            this.로그보기ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.로그보기ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.로그보기ToolStripMenuItem.Text = "로그보기";
            this.로그보기ToolStripMenuItem.Visible = false;
            // 
            // 도움말HToolStripMenuItem
            // 
            this.도움말HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.정보IToolStripMenuItem,
            this.내용ToolStripMenuItem});
            this.도움말HToolStripMenuItem.Image = Core.Properties.Resources.help;
            this.도움말HToolStripMenuItem.Name = "도움말HToolStripMenuItem";
            this.도움말HToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
            this.도움말HToolStripMenuItem.Text = "도움말(&H)";
            // 
            // 정보IToolStripMenuItem
            // 
            this.정보IToolStripMenuItem.Name = "정보IToolStripMenuItem";
            this.정보IToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.정보IToolStripMenuItem.Text = "정보(&I)";
            // 
            // 내용ToolStripMenuItem
            // 
            this.내용ToolStripMenuItem.Name = "내용ToolStripMenuItem";
            this.내용ToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.내용ToolStripMenuItem.Text = "내용";
            // 
            // comboBox_TimeUnit
            // 
            this.comboBox_TimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            defaultComboBoxItem1.Label = "30";
            defaultComboBoxItem1.Value = 30;
            defaultComboBoxItem2.Label = "60";
            defaultComboBoxItem2.Value = 60;
            this.comboBox_TimeUnit.Items.AddRange(new DRARODOR.Controls.Default.DefaultComboBoxItem[] {
            defaultComboBoxItem1,
            defaultComboBoxItem2});
            this.comboBox_TimeUnit.Location = new System.Drawing.Point(203, 116);
            this.comboBox_TimeUnit.Name = "comboBox_TimeUnit";
            this.comboBox_TimeUnit.Size = new System.Drawing.Size(67, 20);
            this.comboBox_TimeUnit.TabIndex = 103;
            this.comboBox_TimeUnit.SelectedIndexChanged += new System.EventHandler(this.comboBox_TimeUnit_SelectedIndexChanged);
            // 
            // numberBox_TotalHour
            // 
            this.numberBox_TotalHour.Location = new System.Drawing.Point(82, 116);
            this.numberBox_TotalHour.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numberBox_TotalHour.Name = "numberBox_TotalHour";
            this.numberBox_TotalHour.Size = new System.Drawing.Size(56, 21);
            this.numberBox_TotalHour.TabIndex = 104;
            this.numberBox_TotalHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numberBox_TotalHour.Value = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.numberBox_TotalHour.ValueChanged += new System.EventHandler(this.numberBox_TotalHour_ValueChanged);
            // 
            // ControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.ClientSize = new System.Drawing.Size(408, 219);
            this.Controls.Add(this.numberBox_TotalHour);
            this.Controls.Add(this.progressStatusBar);
            this.Controls.Add(this.comboBox_TimeUnit);
            this.Controls.Add(this.button_FormClose);
            this.Controls.Add(this.button_Expand);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.timePicker_End);
            this.Controls.Add(this.DefaultLabel1);
            this.Controls.Add(this.DefaultLabel2);
            this.Controls.Add(this.timePicker_Start);
            this.Controls.Add(this.comboBox_WaterSystem);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.textBox_Description);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "ControlForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FLDWAV";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberBox_TotalHour)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
