/*
 * Loads saved option files into the shared riverSet, arranges graph windows, and wires up the
 * child forms that formManager creates. Each loader parses a clone of the current object and
 * stores it only when parsing succeeds, so a failed read leaves the previous data in place.
 * NDamLoad picks the current river from the saved dam number and then calls SubLoadFile, either
 * once or for the downstream data and every connected dam. Setting Connector is the second
 * start-up step: it fills the water-system list by user power, then downloads or loads data and
 * creates the process. Form-opening handlers call ShowForm before GetForm and then hand the form
 * the current river through its indexer.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using Microsoft.International.Windows.Forms;

using AddIn;

using DRARODOR;
using static DRARODOR.Win32;
using DRARODOR.IO;
using DRARODOR.Data;
using DRARODOR.Forms;
using DRARODOR.Process;
using DRARODOR.COSFIM;
using DRARODOR.Configuration;


using COSFIM.Data;
using COSFIM.Provider;
using COSFIM.Process;
using COSFIM.Forms.Sub;
using COSFIM.Forms;
using COSFIM.Controls;

using StreamReader = DRARODOR.IO.StreamReader;
using Baobs = COSFIM.Data.Baobs;
using Basefl = COSFIM.Data.Basefl;
using Exception = System.Exception;

namespace COSFIM
{
    public partial class ControlForm : FlashWindow
    {
        /// <summary>
        /// Creates and tracks the child forms by type; its Created event, hooked in the file-path
        /// constructor, adds shortcut keys to each new form and places it.
        /// </summary>
        private FormManager<BaseForm> formManager = new FormManager<BaseForm>();
        /// <summary>
        /// Holds the graph windows that the grid and cascade layouts place. The grid layout reads
        /// them in enumeration order, so the first window goes in the top-left cell.
        /// </summary>
        private GraphFormCollection graphList = new GraphFormCollection();

        private TextConfigManager manualVersionManager = new TextConfigManager();
        private TextConfigManager fileVersionManager = new TextConfigManager();

        #region 전체 아이폼 관리

        /// <summary>
        /// 저장된 NDam 데이터를 불러오고 화면을 갱신한다.
        /// </summary>
        /// <param name="filePath"></param>
        private void NDamLoad(string filePath)
        {
            try
            {
                // The reader is declared outside the inner try so that the error message can still
                // name the file that failed.
                StreamReader reader = new StreamReader(filePath);

                try
                {
                    // Parsing into a clone means riverSet.NData is replaced only after Parse and
                    // the river lookup both succeed.
                    IParseable data = riverSet.NData.Clone();
                    data.Parse(reader.ReadLines());

                    // The dam number read from the file decides which river becomes current.
                    int damCode = (data as NDamData).Number;
                    int riverIndex = riverSet.GetRiverIndex(damCode);

                    riverSet.CurrentRiver = riverSet[riverIndex];

                    // The screen is bound once here, before the new NData is stored, and bound
                    // again after the option files are loaded.
                    DataBinding();

                    riverSet.NData = data as NDamData;
                    // ReLoad is passed the new current river's dam count.
                    riverSet.NData.ReLoad(riverSet.CurrentRiver.DamCount);
                }
                catch (NullReferenceException)
                {

                }
                catch (Exception ex)
                {
                    // For any other parse error, the user can choose to open the file with the
                    // shell's default program.
                    if (Util.YesNoMessage(string.Format("{0} 파일\n{1}\n해당 파일을 확인 하시겠습니까?", reader.FileName, ex.Message)) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start(reader.FilePath);
                    }
                }

                // This step runs even when the parse failed, so the current river's own option
                // files are still read. A single-mode river reads only its current data, while
                // otherwise the downstream data and every connected dam are read.
                if (riverSet.CurrentRiver.IsSingleMode())
                {
                    SubLoadFile(riverSet.CurrentRiver.CurrentData);
                }
                else
                {
                    ConnectionDamLoadFile();

                    // In connected mode, the description box shows the first dam's description.
                    this.textBox_Description.Text = riverSet.CurrentRiver.Data[0].Description;
                }

                // If the saved start date is one or more days away from the start picker's date,
                // IsDownLoadFlag is cleared. For example, dates of the 3rd and the 4th give |−1| =
                // 1, so the flag is cleared.
                if (Math.Abs(SimpleDateTime.Compare(riverSet.CurrentRiver.StartTime.Date, this.timePicker_Start.SimpleDateTime.Date).Days) >= 1)
                {
                    riverSet.CurrentRiver.IsDownLoadFlag = false;
                }

                DataBinding();
                RefreshChildForms();

                EnableDamNameComboBox();
                this.SlideControlSildeForm();
                UpDateProgressBar("전체 파일 읽기 완료.", 100);

                // Calling the start-time handler directly makes the rest of the form follow the
                // loaded start time.
                this.timePicker_Start_ControlChanged(null, null);
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// Bacus 파일 로드
        /// </summary>
        /// <param name="river"></param>
        private void BacusLoad(River river)
        {
            try
            {
                // The river's own work path is tried first, with the fixed system-file folder as
                // the fallback.
                string fileName = river.HData.FileHeadPath + "BACUS_IN.OPT";

                if (!File.Exists(fileName))
                {
                    // In the fallback path, the river's file code is put directly in front of
                    // BACUS_IN.OPT, with no separator.
                    fileName = string.Format(@"{0}{1}BACUS_IN.OPT", @"C:\COSFIM\GUI\SYSTEMFILE\", river.HData.FileCode);
                }

                if (!File.Exists(fileName))
                {
                    // If neither file exists, river.Bacus is left as it was and no message is
                    // shown.
                    return;
                }

                StreamReader rd = null;

                try
                {
                    // As in the other loaders, river.Bacus is replaced only after the clone has
                    // parsed.
                    Bacus data = river.Bacus.Clone();

                    rd = new StreamReader(fileName);
                    data.Parse(rd.ReadLines());

                    river.Bacus = data;
                }
                catch (Exception ex)
                {
                    // The error is wrapped with the file name and caught by the outer handler, so
                    // it only reaches the trace log and the user is not told.
                    throw new IOException(rd.FileName + " 파일의" + ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// Reads data's MF.OPT and then its optional ALPA.OPT, _BAOBS.DAT and _BASEFL.DAT, all from
        /// the same FileHeadPath. It returns false only when MF.OPT does not exist. A parse failure
        /// is reported to the user but still returns true, so callers go on to show their progress
        /// step.
        /// </summary>
        private bool SubLoadFile(BaseOptionData data)
        {
            try
            {
                StreamReader reader = null;

                string filePath = data.FileHeadPath + "MF.OPT";
                System.Diagnostics.Trace.Write("[COSFIM.Forms\\ControlForm.Method.cs] SubLoadFile()       " + filePath);

                if (File.Exists(filePath))
                {
                    try
                    {
                        reader = new StreamReader(filePath);

                        UpDateProgressBar("기존 모의를 읽습니다.", 0);
                        IParseable mf = data.Clone();
                        mf.Parse(reader.ReadLines());

                        // The progress bar is reset to 0 before parsing and set to 100 after each
                        // MF.OPT file.
                        UpDateProgressBar(reader.FileName + " 파일 읽기 완료.", 100);

                        // CopyTo is called on data with the freshly parsed clone as its argument.
                        data.CopyTo(mf as BaseOptionData);

                        // The same reader is reused by changing FilePath, so a later error names
                        // the companion file that was being read at the time.
                        reader.FilePath = data.FileHeadPath + "ALPA.OPT";

                        if (File.Exists(reader.FilePath))
                        {
                            mf = data.AlphaData.Clone();
                            mf.Parse(reader.ReadLines());
                            data.AlphaData = mf as Alpha;
                        }

                        reader.FilePath = data.FileHeadPath + "_BAOBS.DAT";
                        // When a companion file is missing, its flag is left as it was, not reset
                        // to false. A value from an earlier load therefore stays set.
                        if (File.Exists(reader.FilePath))
                        {
                            mf = data.Baobs.Clone();
                            mf.Parse(reader.ReadLines());
                            data.Baobs = mf as Baobs;
                            data.IsBaobs = true;
                        }

                        reader.FilePath = data.FileHeadPath + "_BASEFL.DAT";
                        if (File.Exists(reader.FilePath))
                        {
                            mf = data.Basefl.Clone();
                            mf.Parse(reader.ReadLines());
                            data.Basefl = mf as Basefl;
                            data.IsBasefl = true;
                        }

                        // The description always comes from the current river's current data,
                        // whichever option data was just loaded.
                        this.textBox_Description.Text = riverSet.CurrentRiver.CurrentData.Description;
                    }
                    catch (Exception ex)
                    {
                        if (Util.YesNoMessage(string.Format("{0} 파일\n{1}\n해당 파일을 확인 하시겠습니까?", reader.FileName, ex.Message)) == DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start(reader.FilePath);
                        }

                        // The failure message appears only after the user has answered the dialog.
                        UpDateProgressBar(reader.FileName + " 파일 읽기 실패.", 0);
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }

            return true;
        }


        /// <summary>
        /// Loads the downstream data and then every option data the river enumerates, spreading the
        /// progress bar over 20% for the downstream data and 80% for the rest. A null river means
        /// the current river.
        /// </summary>
        private void AllLoadFile(River river)
        {
            try
            {
                if (river == null)
                {
                    river = riverSet.CurrentRiver;
                }

                bool isOk = SubLoadFile(river.HData);

                if (isOk)
                {
                    UpDateProgressBar("하류 파일 읽기 완료.", 20);
                }

                // 80 / Length is integer division that is then stored as a double. For example,
                // with 3 data it gives 26, so progress goes 26, 52, 78 before the final 100. A
                // length of zero throws DivideByZeroException, which is caught and traced.
                double percent = 80 / river.Data.Length;

                foreach (OptionData data in river)
                {
                    isOk = SubLoadFile(data);

                    if (isOk)
                    {
                        UpDateProgressBar(data.Name + " 파일 읽기 완료.", (data.Index + 1) * (int)percent);
                    }
                }

                // isOk holds only the last SubLoadFile result, so the final 100% and DataBinding
                // depend on the last data's MF.OPT existing.
                if (isOk)
                {
                    UpDateProgressBar("전체 파일 읽기 완료.", 100);
                    DataBinding();
                }
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// MF.OPT 파일을 읽어온다.(all 폴더)
        /// </summary>
        private void AllLoadFile()
        {
            AllLoadFile(null);
        }

        /// <summary>
        /// MF.OPT 파일을 읽어온다.(all 폴더)
        /// </summary>
        private void ConnectionDamLoadFile()
        {
            try
            {
                bool isOk;

                River river = riverSet.CurrentRiver;

                isOk = SubLoadFile(river.HData);

                if (isOk)
                {
                    UpDateProgressBar("하류 파일 읽기 완료.", 20);
                }

                // This is integer division before storing a double, and DamCount 0 throws an
                // exception that is traced.
                double percent = 80 / river.DamCount;

                foreach (OptionData data in river.GetConnectionDamArray())
                {
                    isOk = SubLoadFile(data);

                    if (isOk)
                    {
                        // The progress step uses the data's own Index, not its position in the
                        // connected-dam array.
                        UpDateProgressBar(data.Name + " 파일 읽기 완료.", (int)((data.Index + 1) * percent));
                    }
                }

                if (isOk)
                {
                    UpDateProgressBar("전체 파일 읽기 완료.", 100);
                }
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }
        #endregion

        #region 이벤트 처리 메서드
        /// <summary>
        /// 그래프 창을 배치할 줄별 창 개수를 계산한다.
        /// </summary>
        private int[] CalculateFormsCount()
        {
            int[] destinations = null;

            try
            {
                // The row count is the horizontal value minus 2: 0 rows for 1 window, 1 row for 2,
                // 2 rows for 3 to 6, and 3 rows for 7 to 12.
                Array.Resize<int>(ref destinations, CalcHorizontalCount() - 2);

                // One and two windows are special cases of one per row. Without the resize, these
                // small counts would leave too few rows for the fixed starting values below.
                if (graphList.Count == 1)
                {
                    Array.Resize<int>(ref destinations, 1);
                    destinations[0] = 1;
                }
                else if (graphList.Count == 2)
                {
                    Array.Resize<int>(ref destinations, 2);
                    destinations[0] = 1;
                    destinations[1] = 1;
                }
                else
                {
                    // The layout starts from [2,1] for three windows, and each further window is
                    // added in the loop from Count 4.
                    destinations[0] = 2;
                    destinations[1] = 1;

                    int LongIndex = 0;

                    // LongIndex is the last row that has any windows in it.
                    for (int i = destinations.Length - 1; i >= 0; i--)
                    {
                        if (destinations[i] != 0)
                        {
                            LongIndex = i;
                            break;
                        }
                    }

                    for (int Count = 4; Count <= graphList.Count; Count++)
                    {
                        int width = destinations[0];
                        int line = 0;

                        // The new window goes on the first row that is narrower than row 0.
                        for (; line <= LongIndex; line++)
                        {
                            if (width > destinations[line])
                            {
                                destinations[line]++;
                                break;
                            }
                        }

                        if (line > LongIndex)
                        {
                            // When every used row is full and there is still an empty row, one
                            // window is taken from each row after the first and a new row is
                            // opened. For example, at 7 windows, [3,3,0] becomes [3,2,2].
                            // Otherwise the first row is widened, for example from [3,3,3] to
                            // [4,3,3].
                            if (LongIndex + 2 == width)
                            {
                                for (int i = 1; i <= LongIndex; i++)
                                {
                                    destinations[i]--;
                                }

                                LongIndex++;
                                destinations[LongIndex] = destinations[LongIndex - 1];
                            }
                            else
                            {
                                destinations[0]++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }

            return destinations;
        }

        /// <summary>
        /// Returns the smallest p of at least 2, counted upward, for which (p−2)(p−1) is not less
        /// than the window count. Counts up to 1 give 2, 2 gives 3, 3 to 6 give 4, and 7 to 12 give
        /// 5.
        /// </summary>
        private int CalcHorizontalCount()
        {
            int p = 2;
            int on = 1;

            while (graphList.Count > on)
            {
                on = (p - 1) * p;
                p++;
            }

            return p;
        }

        /// <summary>
        /// Tiles the graph windows in a grid, to the right of the control form and below the
        /// analysis form. It does nothing without an open AnalysisForm, and it stops after placing
        /// the fixed forms when there are no graphs.
        /// </summary>
        private void FormStandingAsBaduk()
        {
            try
            {
                if (formManager.GetForm<AnalysisForm>() == null)
                {
                    return;
                }

                this.Location = new Point(0, 0);
                formManager.ShowForm<DiagramForm>();
                formManager.GetForm<AnalysisForm>().Location = new System.Drawing.Point(this.Width, 0);

                if (graphList.Count == 0)
                {
                    return;
                }

                // The graph area runs from the control form's right edge to the virtual screen's
                // right edge less one pixel, and from the analysis form's bottom to the screen's
                // bottom.
                System.Drawing.Size screenSize = new Size(SystemInformation.VirtualScreen.Width - 1 - this.Width, SystemInformation.VirtualScreen.Height - formManager.GetForm<AnalysisForm>().Height);
                System.Drawing.Point startPoint = new Point(this.Width, formManager.GetForm<AnalysisForm>().Height);

                int[] widthCount = CalculateFormsCount();

                // Every row gets the same height, while the width is split per row. For example,
                // with a 1519×780 area and rows [3,2,2], each window is 260 pixels high, 506 wide
                // in row 0 and 759 wide in rows 1 and 2.
                int height = screenSize.Height / widthCount.Length;

                IEnumerator enumerator = graphList.GetEnumerator();

                for (int line = 0; line < widthCount.Length; line++)
                {
                    int width = screenSize.Width / widthCount[line];

                    for (int wid = 0; wid < widthCount[line]; wid++)
                    {
                        // The enumerator is advanced once per cell, and the row sums equal
                        // graphList.Count, so each graph is placed exactly once.
                        enumerator.MoveNext();
                        GraphForm frm = enumerator.Current as GraphForm;

                        frm.Size = new System.Drawing.Size(width, height);
                        frm.Location = new System.Drawing.Point(startPoint.X + width * wid, startPoint.Y + height * line);
                        frm.Show();
                    }
                }

                graphList[0].Activate();
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// Places the graph windows diagonally, 50 pixels apart, starting at the left edge below
        /// the analysis form. Each one is activated in turn, so the last graph ends on top.
        /// </summary>
        private void FormStandingCascade()
        {
            try
            {
                BaseForm topForm = formManager.GetForm<AnalysisForm>();

                if (topForm == null)
                {
                    return;
                }

                System.Drawing.Point startPoint = new Point(0, topForm.Height);

                for (int line = 0; line < graphList.Count; line++)
                {
                    GraphForm frm = graphList[line];

                    frm.Location = new System.Drawing.Point(startPoint.X + line * 50, startPoint.Y + line * 50);
                    frm.Show();
                    frm.Activate();
                }
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        #endregion

        #region 이벤트 처리

        public BaseProvider Connector
        {
            get
            {
                return this.connector;
            }
            // Storing the connector runs the rest of start-up: the menus set by user power, the
            // water-system list, the data download or local load, the process creation and the
            // time pickers. The order matters, because the process and the pickers read riverSet
            // after it has been loaded.
            set
            {
                try
                {
                    this.connector = value;

                    // The version and connector info are appended to the current title, so each
                    // assignment lengthens the title again.
                    this.Text = string.Format("{0} Ver {1} - {2}", this.Text, Assembly.GetAssembly(typeof(ControlForm)).GetName().Version.ToString(), this.connector.Info);

                    this.사용자관리UToolStripMenuItem.Visible = this.connector.Power == Power.Administrator;
                    this.모식도유역도관리ToolStripMenuItem.Visible = this.connector.Power == Power.Administrator;

                    this.사용자댐설정DToolStripMenuItem.Visible = this.connector.IsAdministratorOrMaster();

                    this.블럭파일관리BToolStripMenuItem.Visible = this.connector.Power == Power.Administrator;


                    InitWaterSystem();

                    if (this.connector.IsConnect)
                    {
                        // Update errors are only traced, so the downloads below still run.
                        try
                        {
                            if (IsUpDate() && Util.YesNoMessage("현재 프로그램은 구버전 입니다.\n최신버전으로 업데이트 하시겠습니까?") == DialogResult.Yes)
                            {
                                UpDate();
                            }

                            if (IsModelUpDate() && Util.YesNoMessage("현재 모형은 구버전 입니다.\n최신버전으로 업데이트 하시겠습니까?") == DialogResult.Yes)
                            {
                                UpDateModel();
                            }
                        }
                        catch (Exception ex)
                        {
                            TraceWriter(ex);
                        }

                        DownLoadSpecFile();
                        DownLoadBLCFile();

                        riverSet.CurrentRiver.ReLoad();
                    }
                    else
                    {
                        // Without a connection, the data comes from local files instead of the
                        // downloads.
                        CurrentLoadFile();
                    }

                    // The process is created through the virtual factory, and its progress events
                    // are hooked before the pickers are set.
                    this.process = this.CreateProcess();
                    this.process.ProgressProcess += new ProgressProcessEventHandler(process_Progress);

                    this.timePicker_Start.SimpleDateTime = this.riverSet.CurrentRiver.StartTime;
                    this.timePicker_Current.SimpleDateTime = this.riverSet.CurrentRiver.CurrentTime;
                }
                catch (Exception ex)
                {
                    TraceWriter(ex);
                }
            }
        }

        /// <summary>
        /// Fills the water-system combo with only the rivers the user may see, then selects the
        /// first real river and runs the year button handler.
        /// </summary>
        private void InitWaterSystem()
        {
            this.comboBox_waterSystem.BeginUpdate();

            if (this.connector.IsAdministratorOrMaster())
            {
                // Administrators and masters get an extra first entry with the value −1. That is
                // why SelectedIndex 1 is the first river for them.
                this.comboBox_waterSystem.Items.Add("사용자", -1);
            }
            else
            {
                this.comboBox_ImitationMode.Enabled = false;
                this.toolBarButton_Connection.Visible = false;
            }

            Power power = this.Connector.Power;

            foreach (River river in riverSet)
            {
                if (power == Power.Administrator)
                {
                    this.comboBox_waterSystem.Items.Add(river.Name, river.Code);
                    continue;
                }
                else if (power == Power.PowDic)
                {
                    // For PowDic users, the river code is padded on the right with '0' to seven
                    // characters before the power check. For example, 1012 becomes "1012000".
                    if (this.Connector.IsContainPower(river.Code.ToString().PadRight(7, '0')))
                    {
                        this.comboBox_waterSystem.Items.Add(river.Name, river.Code);
                        continue;
                    }
                }
                else
                {
                    // Other users see a river if at least one of its option data's DBCode is in
                    // their power. The break adds the river only once.
                    foreach (OptionData data in river)
                    {
                        if (this.connector.IsContainPower(data.DBCode.ToString()))
                        {
                            this.comboBox_waterSystem.Items.Add(river.Name, river.Code);
                            break;
                        }
                    }
                }
            }

            this.comboBox_waterSystem.EndUpdate();

            if (this.connector.IsAdministratorOrMaster())
            {
                this.comboBox_waterSystem.SelectedIndex = 1;
            }
            else
            {
                this.comboBox_waterSystem.SelectedIndex = 0;
            }

            this.button_Year_Click(null, null);
        }

        protected FormManager<BaseForm> FormManager
        {
            get
            {
                return this.formManager;
            }
        }

        protected RiverSet RiverSet
        {
            get
            {
                return this.riverSet;
            }
        }

        /// <summary>
        /// Subclasses can override this to supply a different process. The default always uses the
        /// fixed workspace folder.
        /// </summary>
        protected virtual COSFIM.Process.Process CreateProcess()
        {
            return new COSFIM.Process.Process(@"C:\COSFIM\WRKSPACE\", this.riverSet, this.connector);
        }

        /// <summary>
        /// 차트폼 Activated 이벤트 핸들러
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GraphForm_Activated(object sender, EventArgs e)
        {
            if (formManager.GetForm<AnalysisForm>() != null)
            {
                formManager.GetForm<AnalysisForm>().GraphForm = sender as GraphForm;
            }
        }

        /// <summary>
        /// Gives the graph at the end of graphList.
        /// </summary>
        private GraphForm LastGraphForm
        {
            get
            {
                return graphList[graphList.Count - 1];
            }
        }

        #endregion

        /// <summary>
        /// 활성화시 자식창을 위로 올려준다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // isActived limits the slide-form reordering to once per activation. It is set only
            // when a created slide form exists, so the reordering is tried again on later
            // activations until then, and OnDeactivate clears it.
            if (!this.isActived)
            {
                if (this.controlSlideForm != null && this.controlSlideForm.Created)
                {
                    DRARODOR.Win32.SetWindowPos(this.controlSlideForm.Handle, 0, this.controlSlideForm.Left, this.controlSlideForm.Top, this.controlSlideForm.Width, this.controlSlideForm.Height, 16);
                    this.isActived = true;
                }

                if (this.espSlideForm != null && this.espSlideForm.Created)
                {
                    DRARODOR.Win32.SetWindowPos(this.espSlideForm.Handle, 0, this.espSlideForm.Left, this.espSlideForm.Top, this.espSlideForm.Width, this.espSlideForm.Height, 16);
                    this.isActived = true;
                }
            }
        }

        /// <summary>
        /// 비활성화시 자식창을 밑으로 내려준다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);

            this.isActived = false;

            if (this.controlSlideForm != null && this.controlSlideForm.Created)
            {
                // The slide forms keep their current bounds and only have the insert-after value
                // changed, to −2 here instead of the 0 used on activation.
                DRARODOR.Win32.SetWindowPos(this.controlSlideForm.Handle, -2, this.controlSlideForm.Left, this.controlSlideForm.Top, this.controlSlideForm.Width, this.controlSlideForm.Height, 16);
            }

            if (this.espSlideForm != null && this.espSlideForm.Created)
            {
                DRARODOR.Win32.SetWindowPos(this.espSlideForm.Handle, -2, this.espSlideForm.Left, this.espSlideForm.Top, this.espSlideForm.Width, this.espSlideForm.Height, 16);
            }
        }

        /// <summary>
        /// A right click anywhere on a hooked form raises the same "수행" toolbar event as F5.
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                RaiseToolBarEvent("수행");
            }
        }

        /// <summary>
        /// Hooks the shortcut keys and right-click handler onto each form the manager creates,
        /// except ControlForm. It also places the diagram form below this form and the analysis
        /// form to its right.
        /// </summary>
        private void formManager_Created(object sender, FormCreateEventArgs e)
        {
            string formName = e.Instance.GetType().Name;

            if (formName != "ControlForm")
            {
                e.Instance.KeyDown += new KeyEventHandler(Form_KeyDown);
                e.Instance.MouseDown += new MouseEventHandler(Form_MouseDown);
            }

            // The match is on the exact type name, so a form class with a different name, even a
            // subclass, is not placed.
            switch (formName)
            {
                case "DiagramForm":
                    e.Instance.Location = new Point(0, this.Height);
                    break;
                case "AnalysisForm":
                    e.Instance.Location = new Point(this.Width, 0);
                    break;
            }
        }

        /// <summary>
        /// 모식도창 단축키 설정
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes the modifier keys, so each case matches only that exact key
            // combination. For example, Ctrl+Shift+O does not open.
            switch (e.KeyData)
            {
                case Keys.O | Keys.Control:
                    RaiseToolBarEvent("열기");
                    break;
                case Keys.S | Keys.Control:
                    RaiseToolBarEvent("저장");
                    break;
                case Keys.F4:
                    button_FormClose.PerformClick();
                    break;
                case Keys.F6:
                    RaiseToolBarEvent("검색");
                    break;
                case Keys.F3:
                    RaiseToolBarEvent("모식도");
                    break;
                case Keys.F5:
                    RaiseToolBarEvent("수행");
                    break;
                case Keys.F10:
                    RaiseToolBarEvent("설정");
                    break;
                case Keys.L | Keys.Control:
                    // 숨긴 메뉴 항목(TraceView)의 단축키는 Mono 에서 오지 않으므로 여기서 로그 보기 창을 연다.
                    traceViewToolStripMenuItem_Click(sender, EventArgs.Empty);
                    break;
            }
        }

        /// <summary>
        /// 알파프로그램 실행 알고리즘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Alpha_Click(object sender, EventArgs e)
        {
            // ShowForm has to run before GetForm so the form exists when the river is assigned.
            this.formManager.ShowForm<AlphaForm>();
            AlphaForm frm = this.formManager.GetForm<AlphaForm>();

            frm[0] = this.riverSet.CurrentRiver;

            // Removing the handler before adding it keeps exactly one subscription when the same
            // form is opened again.
            frm.ButtonClicked -= new EventHandler(this.Alpha_ButtonClicked);
            frm.ButtonClicked += new EventHandler(this.Alpha_ButtonClicked);
        }

        /// <summary>
        /// Dss 파일 알고리즘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dss_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the alpha state into the rainfall form: from the current data in single mode, or
        /// from the whole river otherwise.
        /// </summary>
        private void Alpha_ButtonClicked(object sender, EventArgs e)
        {
            if (this.riverSet.CurrentRiver.IsSingleMode())
            {
                this.formManager.GetForm<ForecastRainfallForm>().IsAlpha = this.riverSet.CurrentRiver.CurrentData.IsAlpha;
            }
            else
            {
                this.formManager.GetForm<ForecastRainfallForm>().IsAlpha = this.riverSet.CurrentRiver.IsAlpha();
            }
        }

        private void Fsa_ButtonClicked(object sender, EventArgs e)
        {
            if (this.riverSet.CurrentRiver.IsSingleMode())
            {
                this.formManager.GetForm<ParameterForm>().IsFsa = this.riverSet.CurrentRiver.CurrentData.IsFsa;
            }
            else
            {
                this.formManager.GetForm<ParameterForm>().IsFsa = this.riverSet.CurrentRiver.IsFsa();
            }
        }


        private void DischargePatternClick(object sender, EventArgs e)
        {
            this.formManager.ShowForm<PowDischargePatternForm>();
            this.formManager.GetForm<PowDischargePatternForm>()[0] = this.riverSet.CurrentRiver;
        }

        /// <summary>
        /// Only when the discharge form has a power-dam control, the dam's preparation, regulation
        /// and undercurrent times are all set to the current picker time. The river is then passed
        /// in again and the last tab is shown.
        /// </summary>
        private void AHPRULCheck(object sender, EventArgs e)
        {
            DischargePatternForm frm = this.formManager.GetForm<DischargePatternForm>();

            if (frm.PowDamControl != null)
            {
                this.riverSet.CurrentRiver.HData.PowerDam.Preparation = this.timePicker_Current.SimpleDateTime;
                this.riverSet.CurrentRiver.HData.PowerDam.Regulation = this.timePicker_Current.SimpleDateTime;
                this.riverSet.CurrentRiver.HData.PowerDam.Undercurrent = this.timePicker_Current.SimpleDateTime;

                frm[0] = this.riverSet.CurrentRiver;
                frm.SetLastTabPage();
            }
        }

        private void Detail_Click(object sender, EventArgs e)
        {
            this.formManager.ShowForm<ControlPointForm>();
            this.formManager.GetForm<ControlPointForm>()[0] = this.riverSet.CurrentRiver;
        }

        private void DamDetail_Click(object sender, EventArgs e)
        {
            this.formManager.ShowForm<ConnectedDamForm>();
            this.formManager.GetForm<ConnectedDamForm>()[0] = this.riverSet.CurrentRiver;
        }

        private void Optim_Click(object sender, EventArgs e)
        {
            this.formManager.ShowForm<OptimForm>();
            this.formManager.GetForm<OptimForm>()[0] = this.riverSet.CurrentRiver;
        }

        private void ParameterMgrFormClick(object sender, EventArgs e)
        {
            // The parameter manager opens only with a live connection outside simulation mode, and
            // it also gets the connector at index 1.
            if (!this.connector.IsSimul && this.connector.IsConnect)
            {
                this.formManager.ShowForm<ParameterMgrForm>();
                ParameterMgrForm frm = this.formManager.GetForm<ParameterMgrForm>();

                frm[0] = this.riverSet.CurrentRiver;
                frm[1] = this.connector;

                frm.ParameterApplied -= new EventHandler(this.ParameterApply);
                frm.ParameterApplied += new EventHandler(this.ParameterApply);
            }
        }

        private void FsaClick(object sender, EventArgs e)
        {
            this.formManager.ShowForm<FsaForm>();
            FsaForm frm = this.formManager.GetForm<FsaForm>();

            frm[0] = this.riverSet.CurrentRiver;
            frm.ButtonClicked -= new EventHandler(this.Fsa_ButtonClicked);
            frm.ButtonClicked += new EventHandler(this.Fsa_ButtonClicked);
        }

        private void ParameterInit(object sender, EventArgs e)
        {
            if (this.formManager.GetForm<FsaForm>() != null)
            {
                this.formManager.GetForm<FsaForm>()[0] = this.riverSet.CurrentRiver;
            }
        }

        /// <summary>
        /// Refreshes an open parameter form with the current river and re-wires its three events.
        /// Each event is removed and then added so it stays subscribed once.
        /// </summary>
        private void ParameterApply(object o, EventArgs e)
        {
            if (this.formManager.GetForm<ParameterForm>() != null)
            {
                ParameterForm frm = this.formManager.GetForm<ParameterForm>();

                frm[0] = this.riverSet.CurrentRiver;
                frm.IsUnitPart = this.riverSet.CurrentRiver.IsUnityPart;
                frm.ParameterMgrFormClick -= new EventHandler(this.ParameterMgrFormClick);
                frm.ParameterMgrFormClick += new EventHandler(this.ParameterMgrFormClick);
                frm.FsaClick -= new EventHandler(this.FsaClick);
                frm.FsaClick += new EventHandler(this.FsaClick);
                frm.ParameterInit -= new EventHandler(this.ParameterInit);
                frm.ParameterInit += new EventHandler(this.ParameterInit);
            }
        }

        private void Outerrel_Click(object sender, EventArgs e)
        {
            this.formManager.ShowForm<OuterrelForm>();
            this.formManager.GetForm<OuterrelForm>()[0] = this.riverSet.CurrentRiver;
        }

        private void Outerin_Click(object sender, EventArgs e)
        {
            this.formManager.ShowForm<OuterInForm>();
            this.formManager.GetForm<OuterInForm>()[0] = this.riverSet.CurrentRiver;
        }

        private void Baobs_Click(object sender, EventArgs e)
        {
            this.formManager.ShowForm<BaobsForm>();
            this.formManager.GetForm<BaobsForm>()[0] = this.Connector;
            this.formManager.GetForm<BaobsForm>()[1] = this.riverSet.CurrentRiver;
        }

        private void Basefl_Click(object sender, EventArgs e)
        {
            this.formManager.ShowForm<BaseflForm>();
            this.formManager.GetForm<BaseflForm>()[0] = this.riverSet.CurrentRiver;
        }

        private void ButtonAreaClick(object sender, EventArgs e)
        {
            this.formManager.ShowForm<AreaForm>();
            AreaForm frm = this.formManager.GetForm<AreaForm>();

            // When the area form is opened from a button, it is placed at that button's parent's
            // location. A null sender leaves the position to the form.
            if (sender != null)
            {
                frm.Location = (sender as Button).Parent.Location;
            }

            // The file code comes from the current data in single mode and from the downstream
            // data otherwise.
            if (this.riverSet.CurrentRiver.IsSingleMode())
            {
                frm.FileCode = this.riverSet.CurrentRiver.CurrentData.FileCode;
            }
            else
            {
                frm.FileCode = this.riverSet.CurrentRiver.HData.FileCode;
            }
        }

        private void TotalChartClick(object sender, EventArgs e)
        {
            this.formManager.ShowForm<AnalysisForm>();
            // The sender is passed as the chart, or as null when the sender is not a Chart.
            this.formManager.GetForm<AnalysisForm>().TotalFormDataBinding(this.riverSet.CurrentRiver, sender as COSFIM.Controls.Chart);
        }

        #region 생성자

        /// <summary>
        /// 디자인 에디터에서 Import 할때 이거 쓸려구 했다.
        /// </summary>
        public ControlForm()
        {
            // This path does not create riverSet or the slide forms and does not hook
            // formManager.Created.
            InitializeComponent();
            InitManualVersion();
        }

        /// <summary>
        /// 시작 화면일 경우 로그인 체크
        /// </summary>
        /// <param name="started"></param>
        public ControlForm(bool started)
            : this(string.Empty)
        {
            // DoEvents lets pending window messages be handled before the login step runs.
            Application.DoEvents();

            this.Login();
            // When login leaves a connector that is not connected, the menus that need the server
            // are hidden.
            if (connector != null && !connector.IsConnect)
            {
                this.비밀번호변경PToolStripMenuItem.Visible = false;
                this.사용자관리UToolStripMenuItem.Visible = false;
                this.블럭파일관리BToolStripMenuItem.Visible = false;
                this.모식도유역도관리ToolStripMenuItem.Visible = false;
                this.업데이트ToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// 기본 생성자
        /// </summary>
        /// <param name="filePath">NDam.OPT 파일 경로</param>
        public ControlForm(string filePath)
        {
            // The river set and slide forms are created before InitializeComponent runs. The
            // saved data is loaded after the controls exist.
            this.riverSet = new RiverSet();
            // The slide forms are given this form as their owner and have their events hooked
            // before any controls exist.
            this.controlSlideForm = new ControlSlideForm(this);
            this.controlSlideForm.IsTatalFromVisible += new ControlSlideForm.IsEventHandler(this.controlSlideForm_IsTatalFromVisible);
            this.controlSlideForm.SeriesVisibleChanged += new ControlSlideForm.SeriesVisibleHandler(this.controlSlideForm_SeriesVisibleChanged);
            this.controlSlideForm.SlideDirection = SlideForm.SLIDE_DIRECTION.RIGHT_TO_LEFT;
            this.espSlideForm = new ESPSlideForm(this);
            this.espSlideForm.ESP_Click += new EventHandler(this.espSlideForm_ESP_Click);
            this.espSlideForm.SlideDirection = SlideForm.SLIDE_DIRECTION.RIGHT_TO_LEFT;
            // The Created hook is in place before any child form can be shown, so every managed
            // form gets the key and mouse handlers.
            this.formManager.Created += new FormCreateHandler(formManager_Created);

            foreach (River river in riverSet)
            {
                // Each river's Bacus data is read before the configuration and the controls are
                // set up.
                BacusLoad(river);
            }

            SetConfig();

            InitializeComponent();
            InitManualVersion();

            // The description box is filled from history.xml in the working folder.
            this.textBox_Description.Load(@".\", "history.xml");

            // An empty path, as passed by the login constructor, skips the saved-data load.
            if (!string.IsNullOrEmpty(filePath))
            {
                NDamLoad(filePath);
            }

            // Add-ins are added to the menu strip after the form and data are ready.
            AddIn.AddInLoader al = new AddInLoader(this.menuStrip);

            al.Add();


            // Only the form's direct child controls get the right-click handler. Controls nested
            // inside them do not.
            foreach (Control ctrl in this.Controls)
            {
                ctrl.MouseDown += new MouseEventHandler(Form_MouseDown);
            }
        }
        #endregion
    }
}
