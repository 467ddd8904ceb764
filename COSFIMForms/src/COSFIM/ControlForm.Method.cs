/*
 * Holds the main window's helpers for signing in, turning menu commands into toolbar clicks,
 * reporting progress, rebinding the combos and child windows to the current river, loading and
 * saving input files, and running the model. DataBinding and RefreshChildForms both read
 * riverSet.CurrentRiver, so the current river must be set before either is called. Many helpers
 * catch exceptions and pass them to TraceWriter instead of rethrowing, so the failures show up in
 * the trace log. The model runs on a background thread, and UpDateProgressBar marshals its status
 * updates back to the UI thread.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using DRARODOR;
using DRARODOR.Forms;
using DRARODOR.Configuration;

using COSFIM.Data;
using COSFIM.Forms;
using COSFIM.Forms.Sub;
using COSFIM.Provider;
using COSFIM.Process;

using Exception = System.Exception;

namespace COSFIM
{
    /// <summary>
    /// 주 창의 로그인, 툴바 명령, 진행 표시, 화면 갱신, 파일 읽기/저장, 모형 수행 메서드
    /// </summary>
    public partial class ControlForm
    {
        #region 로그인

        /// <summary>
        /// 명령줄의 "id/password"로, 없으면 로그인 창으로 접속한다. 로그인 창을 닫으면 창을 정리한다.
        /// </summary>
        private void Login()
        {
            // An existing connector means the user is already signed in, so no second login is
            // attempted.
            if (this.connector != null) return;

            // Element 0 of GetCommandLineArgs is the program path, so args[1] is the first real
            // argument.
            string[] args = Environment.GetCommandLineArgs();

            if (args.Length > 1)
            {
                // An argument such as "abc/xyz" splits into id "abc" and password "xyz", which are
                // passed to Login.Do.
                string[] array = args[1].Split('/');
                this.Connector = new Login().Do(array[0], array[1]);
                return;
            }

            // Disposing the login form also closes the progress window it owns.
            using (LoginForm login = new LoginForm())
            {
                // The Connector property is set only when the dialog returns OK; otherwise the
                // main window is disposed.
                if (login.ShowDialog() == DialogResult.OK)
                {
                    this.Connector = login.Connector as BaseProvider;
                }
                else
                {
                    base.Dispose();
                }
            }
        }

        #endregion

        #region 툴바 명령

        /// <summary>
        /// 메뉴와 단축키의 명령을 같은 Tag의 툴바 단추를 누른 것처럼 처리한다.
        /// 툴바에 없는 Tag("다른이름저장", "설정")는 임시 단추로 전달한다.
        /// </summary>
        private void RaiseToolBarEvent(string tag)
        {
            ToolBarButton button = null;
            // Tags are compared with string.Equals against each button's object Tag, so the first
            // button whose Tag is the same string wins.
            foreach (ToolBarButton item in this.toolBar.Buttons)
            {
                if (tag.Equals(item.Tag))
                {
                    button = item;
                    break;
                }
            }

            // A tag with no matching button still reaches the click handler through a throwaway
            // button that carries only the Tag.
            if (button == null)
            {
                button = new ToolBarButton();
                button.Tag = tag;
            }

            // The handler is called directly, so menus and shortcuts share the exact code path of
            // a toolbar click.
            this.toolBar_ButtonClick(this.toolBar, new ToolBarButtonClickEventArgs(button));
        }

        #endregion

        #region 진행 표시와 추적

        /// <summary>
        /// 상태 표시줄에 진행 내용과 백분율을 보여준다. 다른 스레드에서 불러도 된다.
        /// </summary>
        protected void UpDateProgressBar(string text, int percent)
        {
            try
            {
                // From a worker thread, Invoke blocks until the UI thread runs the same method
                // again. On that second call InvokeRequired is false, so the else branch does the
                // update.
                if (base.InvokeRequired)
                {
                    base.Invoke(new MethodInvoker(delegate { this.UpDateProgressBar(text, percent); }));
                }
                else
                {
                    this.progressStatusBar.Refresh(text, percent);
                }
            }
            catch (Exception exception)
            {
                // Failures are only traced, so a progress update can never stop the work that
                // reports it.
                this.TraceWriter(exception);
            }
        }

        /// <summary>
        /// 예외를 추적 기록에 남긴다.
        /// </summary>
        protected void TraceWriter(Exception ex)
        {
            // The line gives the form's type name and the message, then the stack trace on the
            // next line. It goes to Trace, whose collector installed by COSFIMTraceView shows it
            // in the log window.
            System.Diagnostics.Trace.WriteLine(string.Format("{0} : {1}\n{2}", this.GetType().Name, ex.Message, ex.StackTrace));
        }

        #endregion

        #region 화면 갱신

        /// <summary>
        /// 현재 수계를 화면에 다시 묶는다(댐 목록도 다시 만든다).
        /// </summary>
        protected void DataBinding()
        {
            this.DataBinding(true);
        }

        /// <summary>
        /// 현재 수계(riverSet.CurrentRiver)의 값을 수계·댐·모의방식·분석유형·시간간격 콤보, 시작/현재 시각,
        /// 총연산시간과 설명에 넣는다. isResetDamName이면 댐 목록을 다시 만든다.
        /// 값을 넣는 동안 수계/댐 콤보의 변경 이벤트는 떼어 둔다.
        /// </summary>
        protected void DataBinding(bool isResetDamName)
        {
            try
            {
                River river = this.riverSet.CurrentRiver;

                // Detaching both handlers keeps the programmatic selections below from firing the
                // user-change handlers. The finally block reattaches them even when binding
                // throws.
                this.comboBox_waterSystem.SelectedIndexChanged -= this.comboBox_waterSystem_SelectedIndexChanged;
                this.comboBox_DamName.SelectedIndexChanged -= this.comboBox_DamName_SelectedIndexChanged;
                try
                {
                    // For an administrator or master whose water-system combo is at index 0, that
                    // selection is kept instead of being moved to the river's code.
                    if (!(this.connector != null && this.connector.IsAdministratorOrMaster() && this.comboBox_waterSystem.SelectedIndex == 0))
                    {
                        this.comboBox_waterSystem.SelectedValue = river.Code;
                    }

                    if (isResetDamName && this.connector != null)
                    {
                        this.ResetDamName();
                    }

                    // The dam is matched by Label against the current dam's Name. If nothing
                    // matches, the previous selection stays.
                    for (int i = 0; i < this.comboBox_DamName.Items.Count; i++)
                    {
                        if (this.comboBox_DamName.Items[i].Label == river.CurrentData.Name)
                        {
                            this.comboBox_DamName.SelectedIndex = i;
                            break;
                        }
                    }
                }
                finally
                {
                    this.comboBox_waterSystem.SelectedIndexChanged += this.comboBox_waterSystem_SelectedIndexChanged;
                    this.comboBox_DamName.SelectedIndexChanged += this.comboBox_DamName_SelectedIndexChanged;
                }

                this.comboBox_ImitationMode.SelectedValue = (int)river.Mode;
                // This uses SelectedIndex, so the order of the Forecasting values must match the
                // order of the combo's items.
                this.comboBox_AnalysisType.SelectedIndex = (int)river.Forecasting;
                this.comboBox_TimeInterval.SelectedValue = river.TimeUnit;
                // IsUnityPart maps to index 1 and false to index 0.
                this.comboBox_Is.SelectedIndex = river.IsUnityPart ? 1 : 0;

                this.timePicker_Start.SimpleDateTime = river.StartTime;
                this.timePicker_Current.SimpleDateTime = river.CurrentTime;
                // TotalHour is clamped to the box's range, so with Minimum 1 and Maximum 240 a
                // value of 300 would show as 240.
                this.numberBox_TotalHour.Value = Math.Max(this.numberBox_TotalHour.Minimum, Math.Min(this.numberBox_TotalHour.Maximum, river.TotalHour));

                // Single mode shows the current dam's description; other modes show the first
                // dam's.
                this.textBox_Description.Text = river.IsSingleMode() ? river.CurrentData.Description : river.Data[0].Description;
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// 열려 있는 자식 창에 현재 수계를 다시 넣는다.
        /// </summary>
        protected void RefreshChildForms()
        {
            try
            {
                River river = this.riverSet.CurrentRiver;
                // Single mode uses the current dam's FileCode, and other modes use HData's.
                string fileCode = river.IsSingleMode() ? river.CurrentData.FileCode : river.HData.FileCode;

                foreach (BaseForm c in this.formManager)
                {
                    // Forms that are not yet created or are hidden are skipped and get the new
                    // river only through a later call.
                    if (c == null || !c.Created || !c.Visible) continue;

                    // Forms are chosen by class name string, so renaming a form class drops it
                    // from this refresh without any error.
                    switch (c.GetType().Name)
                    {
                        case "DiagramForm":
                            (c as COSFIM.Forms.Sub.DiagramForm).FileCode = fileCode;
                            break;
                        case "AreaForm":
                            (c as AreaForm).FileCode = fileCode;
                            break;
                        // BaobsForm takes the connector in slot 0 and the river in slot 1, while
                        // ForecastRainfallForm below takes them the other way round.
                        case "BaobsForm":
                            c[0] = this.connector;
                            c[1] = river;
                            break;
                        case "ForecastRainfallForm":
                            c[1] = this.connector;
                            c[0] = river;
                            break;
                        case "ParameterForm":
                        case "AlphaForm":
                        case "FsaForm":
                        case "BaseFlowForm":
                        case "BaseflForm":
                        case "OuterrelForm":
                        case "OuterInForm":
                        case "SpecialInputForm":
                        case "DischargePatternForm":
                        case "FluxCorrectionForm":
                        case "LavaForm":
                        case "ESPForm":
                        case "ExcelExportForm":
                        case "TotalForm":
                            c[0] = river;
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                this.TraceWriter(exception);
            }
        }

        /// <summary>
        /// 그래프 창들이 다시 만들어지도록 이전 그래프 창 이름을 지운다.
        /// </summary>
        protected void InitPreGraphFormName()
        {
            // An empty name makes the next graph request treat every graph window as new.
            this.preGraphFormName = string.Empty;
        }

        /// <summary>
        /// "창닫기"로 자식 창을 모두 닫은 뒤에 불린다.
        /// </summary>
        protected virtual void OnChildFormClosed()
        {
        }

        #endregion

        #region 파일 읽기/저장

        /// <summary>
        /// 현재 수계의 입력 파일(MF.OPT 등)을 작업 폴더에서 읽는다. 단독모드는 현재 댐만, 연계 모드는 하류와 연계 댐을,
        /// 그 밖에는 수계 전체를 읽고 화면을 다시 묶는다.
        /// </summary>
        protected void CurrentLoadFile()
        {
            River river = this.riverSet.CurrentRiver;

            // Progress reaches 100 only when SubLoadFile returns true; a false return leaves the
            // status bar unchanged.
            if (river.IsSingleMode())
            {
                if (SubLoadFile(river.CurrentData))
                {
                    UpDateProgressBar(river.CurrentData.Name + " 파일 읽기 완료.", 100);
                }
            }
            else if (river.IsConnectionMode())
            {
                ConnectionDamLoadFile();
            }
            else
            {
                AllLoadFile();
            }

            // false keeps the existing dam list, because loading files does not change which dams
            // the river has.
            DataBinding(false);
            RefreshChildForms();
        }

        /// <summary>
        /// 입력 파일(NDAM.OPT, MF.OPT 등)을 작업 폴더에 저장한다.
        /// </summary>
        private void OptSave()
        {
            OptSave(@"C:\COSFIM\WRKSPACE\");
        }

        /// <summary>
        /// 고른 폴더에 입력 파일을 저장한다.
        /// </summary>
        private void OptSaveAs()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "입력 파일을 저장할 폴더를 고르십시오.";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OptSave(dialog.SelectedPath);
                }
            }
        }

        private void OptSave(string directory)
        {
            try
            {
                ProcessWriter writer = new ProcessWriter(this.riverSet, this.connector);
                // Each file the writer reports is forwarded to the status bar with its own
                // percentage.
                writer.FileWrite += delegate(object sender, COSFIM.IO.FileWriteEventArgs e) { UpDateProgressBar(e.Text, e.Percent); };
                // Trailing separators are trimmed, so @"C:\COSFIM\WRKSPACE\" reaches the writer as
                // @"C:\COSFIM\WRKSPACE".
                writer.Write(directory.TrimEnd('\\', '/'));
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// 서버에서 현재 수계(단독모드는 현재 댐)의 최신 {FileCode}MF.BLC를 C:\COSFIM\blc\ 로 받는다.
        /// 새로 받은 파일이 있으면 true.
        /// </summary>
        protected bool DownLoadBLCFile()
        {
            bool result = false;

            // Without a live connection nothing is downloaded and the result is false.
            if (this.connector == null || !this.connector.IsConnect) return false;

            // Locking on the form keeps two callers from downloading and setting the flags at the
            // same time.
            lock (this)
            {
                River river = this.riverSet.CurrentRiver;
                // Because .Date drops the time of day, the HH part of this key is always 00.
                string acceptDate = river.StartTime.Date.ToString("yyyyMMddHH");

                if (river.IsSingleMode())
                {
                    result = InternalDownLoadFile(acceptDate, river.CurrentData.FileCode + "MF.BLC", @"C:\COSFIM\blc\");
                    // The flag is set whether or not a new file came down, which marks the dam as
                    // checked rather than updated.
                    river.CurrentData.IsBLCFileDownLoad = true;
                }
                else
                {
                    result = InternalDownLoadFile(acceptDate, river.HData.FileCode + "MF.BLC", @"C:\COSFIM\blc\");
                    river.HData.IsBLCFileDownLoad = true;

                    // result becomes true if HData or any dam brought a new file, and every dam is
                    // flagged whatever the outcome.
                    foreach (OptionData data in river)
                    {
                        if (InternalDownLoadFile(acceptDate, data.FileCode + "MF.BLC", @"C:\COSFIM\blc\"))
                        {
                            result = true;
                        }
                        data.IsBLCFileDownLoad = true;
                    }
                    river.IsDownLoadFlag = true;
                }
            }

            return result;
        }

        #endregion

        #region 설정과 버전

        /// <summary>
        /// 화면 설정(Config.Data)을 적용한다: 설명 칸의 글꼴.
        /// </summary>
        private void SetConfig()
        {
            if (this.configData == null)
            {
                // A default Config.Data is created when none has been loaded, so the font settings
                // below always have a source.
                this.configData = new Config.Data();
            }

            // If the description box has not been built yet, only the config default is set and
            // the font is applied on a later call.
            if (this.textBox_Description == null) return;

            try
            {
                // The Font constructor throws on an invalid size, such as zero or less; that case
                // is traced and the old font stays.
                this.textBox_Description.Font = new System.Drawing.Font(this.configData.FontName, this.configData.FontSize);
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// 설명서 버전(C:\COSFIM\GUI\Manual\Version)과 파일 버전(C:\COSFIM\GUI\Version) 기록을 읽는다.
        /// </summary>
        private void InitManualVersion()
        {
            string manualVersionFile = Path.Combine(@"C:\COSFIM\GUI\Manual\", "Version");
            string fileVersionFile = Path.Combine(@"C:\COSFIM\GUI\", "Version");

            // Each version record is read only if its file exists, so a missing file leaves that
            // manager as it was.
            if (File.Exists(manualVersionFile))
            {
                this.manualVersionManager.Read(manualVersionFile);
            }

            if (File.Exists(fileVersionFile))
            {
                this.fileVersionManager.Read(fileVersionFile);
            }
        }

        #endregion

        #region 검색, 정보, 도움말

        /// <summary>
        /// 수문자료 검색 창을 연다.
        /// </summary>
        protected virtual void OnSearch()
        {
            // ShowForm runs before the slots are filled, so the search window receives the river
            // and connector after it appears.
            this.formManager.ShowForm<DataForm>();
            this.formManager.GetForm<DataForm>()[0] = this.riverSet.CurrentRiver;
            this.formManager.GetForm<DataForm>()[1] = this.connector;
        }

        /// <summary>
        /// 프로그램 정보 창을 연다.
        /// </summary>
        protected virtual void OnInfo()
        {
            AboutForm.DoModal();
        }

        /// <summary>
        /// 설명서를 연다. 서버에 새 설명서가 있으면 먼저 받는다.
        /// </summary>
        protected virtual void OnHelp()
        {
            try
            {
                // A newer manual on the server takes priority: it is updated and the local copy is
                // not opened on this call.
                if (this.connector != null && this.connector.IsConnect && IsManualUpDate())
                {
                    UpDateManual();
                    return;
                }

                // The file name is ManualName plus ".HWP" in the manual folder, and Process.Start
                // opens it with the program associated with that extension.
                string manual = @"C:\COSFIM\GUI\Manual\" + this.ManualName + ".HWP";
                if (File.Exists(manual))
                {
                    System.Diagnostics.Process.Start(manual);
                }
                else
                {
                    Util.InfoMessage("설명서 파일이 없습니다.\n" + manual);
                }
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        #endregion

        #region Opt 저장

        /// <summary>
        /// 수행 결과 묶음(Opt)을 서버에 저장하거나 받는 창을 연다.
        /// </summary>
        private void OnOptSave()
        {
            this.formManager.ShowForm<OptForm>();
            OptForm optForm = this.formManager.GetForm<OptForm>();
            optForm.GraphList = this.graphList;
            optForm[0] = this.riverSet.CurrentRiver;
            optForm[1] = this.connector;
            // Removing before adding keeps exactly one subscription when the Opt window is shown
            // again.
            optForm.DownLoadCompleted -= DownLoadCompleted;
            optForm.DownLoadCompleted += DownLoadCompleted;
        }

        #endregion

        #region 모형 수행

        /// <summary>
        /// 수행 중이 아니면 수행 단추를 끄고 별도 스레드에서 모형을 수행한다.
        /// </summary>
        protected virtual void OnRun()
        {
            // A missing process or one already running makes this a no-op, so a second click
            // cannot start a parallel run.
            if (this.process == null || this.process.IsRunning) return;

            // The Run button stays disabled until code outside this method enables it again after
            // the run.
            this.toolBarButton_Run.Enabled = false;

            this.runThread = new Thread(new ThreadStart(this.RunModel));
            // A background thread does not keep the application alive if the main window closes
            // during a run.
            this.runThread.IsBackground = true;
            this.runThread.Start();
        }

        /// <summary>
        /// 입력 파일을 쓰고 모형(cosfim.exe)을 수행한 뒤 끝날 때까지 기다린다.
        /// </summary>
        protected void InternalRun()
        {
            // The process gets the current river set before Run, so it writes input files from the
            // latest settings. WaitForExit blocks, so callers should use the run thread rather
            // than the UI thread.
            this.process.RiverSet = this.riverSet;
            this.process.Run();
            this.process.WaitForExit();
        }

        /// <summary>
        /// 모형 수행이 끝나면 모식도, 그래프 창, 분석 창과 통합 결과를 다시 그린다.
        /// </summary>
        private void FinishProcess()
        {
            try
            {
                this.ShowDiagram();

                // The status bar goes to 90 while graphs rebind and to 100 once everything below
                // is done.
                UpDateProgressBar("결과 그래프를 출력 하고 있습니다.", 90);

                foreach (GraphForm graphForm in this.graphList)
                {
                    graphForm.DataBinding();
                }

                AnalysisForm analysisForm = this.formManager.GetForm<AnalysisForm>();
                // The analysis window is pointed at the last graph only when at least one graph is
                // open.
                if (analysisForm != null && this.graphList.Count > 0)
                {
                    analysisForm.GraphForm = this.LastGraphForm;
                }

                TotalForm totalForm = this.formManager.GetForm<TotalForm>();
                // The total window gets the river only while it is visible, matching how
                // RefreshChildForms skips hidden forms.
                if (totalForm != null && this.IsTotalFormVislble)
                {
                    totalForm[0] = this.riverSet.CurrentRiver;
                }

                UpDateProgressBar("결과 그래프의 출력을 완료 했습니다.", 100);
            }
            catch (Exception exception)
            {
                this.TraceWriter(exception);
            }
        }

        /// <summary>
        /// 평가결과출력: 열린 결과 그래프마다 출력양식.xls 의 "평가결과" 시트를 복사해 그래프 그림과 MF.PLT 의 평가 점수(ResultFiller)를
        /// 채운 WRKSPACE\평가결과(yyyyMMddHHmmss).xls 를 만들어 연다.
        /// </summary>
        protected void ShowResult()
        {
            try
            {
                string template = @"C:\COSFIM\GUI\EXCEL\출력양식.xls";
                if (graphList.Count == 0)
                {
                    Util.InfoMessage("평가할 결과 그래프가 없습니다.\n모식도에서 지점을 선택해 주십시오.");
                    return;
                }
                if (!File.Exists(template))
                {
                    Util.InfoMessage("출력양식 파일이 존재하지 않습니다.");
                    return;
                }
                // The timestamp goes down to the second, which gives each export its own file,
                // since File.Copy without overwrite throws if the target already exists.
                string path = string.Format(@"C:\COSFIM\WRKSPACE\평가결과({0}).xls", DateTime.Now.ToString("yyyyMMddHHmmss"));
                File.Copy(template, path);
                DRARODOR.Excel2003.ExcelObject excel = new DRARODOR.Excel2003.ExcelObject(path);
                try
                {
                    // 복사한 시트가 첫 시트가 되므로 뒤에서부터 채워 그래프 순서대로 놓는다.
                    for (int i = graphList.Count - 1; i >= 0; i--)
                    {
                        // ':' is replaced with '-' because Excel does not allow a colon in sheet
                        // names.
                        excel.CopySheet("평가결과", graphList[i].Text.Replace(":", "-"));
                        // Slot 1 is the sheet just copied, which the copy puts first.
                        DRARODOR.Excel2003.ExcelSheet sheet = excel[1];
                        new ResultFiller().Fill(sheet, graphList[i]);
                        sheet.Dispose();
                    }
                    // The template sheets, including the "평가결과" source that every copy came from,
                    // are removed so only the filled sheets remain.
                    foreach (string name in new[] { "댐유역_댐최종", "수위국최종", "댐하류_댐최종", "평가결과" })
                        excel.RemoveSheet(name);
                    excel.Save();
                }
                finally
                {
                    // The workbook is disposed in finally, so Excel is released even when filling
                    // or saving throws.
                    excel.Dispose(true);
                }
                try
                {
                    // Process.Start opens the saved workbook in the associated program. If that
                    // fails, the user is told where the file was saved.
                    System.Diagnostics.Process.Start(path);
                }
                catch (Exception)
                {
                    Util.InfoMessage("평가결과를 저장했습니다. 엑셀 프로그램이 설치되어있는 지 확인하세요.\n" + path);
                }
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        #endregion
    }
}
