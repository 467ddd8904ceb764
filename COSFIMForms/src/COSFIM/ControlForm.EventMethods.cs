/*
 * Keeps the local COSFIM GUI folders in step with the server and drives the control form's
 * secondary windows. Spec and diagram files are looked up by date on the server through
 * `connector`. Each one is downloaded only when its version stamp differs from the local copy, and
 * progress is reported through UpDateProgressBar. Graph, diagram and output-file windows are
 * opened for `riverSet.CurrentRiver`, with `formManager` and `graphList` tracking the open forms.
 * The application, model and manual are compared against server versions and replaced from
 * downloaded zip archives. The model is also run from here, with UI changes marshalled through
 * Invoke. Manual and model updates enter the form's monitor before starting an asynchronous
 * download and exit it in the matching completion handler.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;

using DRARODOR;
using DRARODOR.Data;
using DRARODOR.Forms;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;
using DRARODOR.Component;
using DRARODOR.Configuration;

using COSFIM.Data;
using COSFIM.IO;
using COSFIM.IO.SPEC;
using COSFIM.Provider;
using COSFIM.Process;
using COSFIM.Controls;
using COSFIM.Forms;

using Draw;
using Draw.Core;

using FarPoint.Win.Spread;
using FarPoint.Excel;
using Exception = System.Exception;

namespace COSFIM
{
    public partial class ControlForm : FlashWindow
    {
        #region "Method"

        #region "Event Method"

        #region "DataBase"

        /// <summary>
        /// Tries every spec file in turn and returns true if at least one of them was actually
        /// downloaded. Each InternalDownLoadFile result is checked on its own, so a failed or
        /// skipped file does not stop the ones after it.
        /// </summary>
        private bool DownLoadSpecFile()
        {
            bool result = false;

            lock (this)
            {
                // Date drops the time of day, so the last two digits of the key are always "00"
                // and the server lookup is keyed by the start day alone.
                string acceptDate = riverSet.CurrentRiver.StartTime.Date.ToString("yyyyMMddHH");

                // BASIN, RORDAM and SUBBASIN specs are fetched only outside single mode or when
                // the current data is HOptionData; the five specs below are fetched in every case.
                if (!riverSet.CurrentRiver.IsSingleMode() || riverSet.CurrentRiver.CurrentData is HOptionData)
                {
                    if (InternalDownLoadFile(acceptDate, "BASIN.SPEC", @"C:\COSFIM\GUI\"))
                    {
                        result = true;
                    }
                    if (InternalDownLoadFile(acceptDate, "RORDAM.SPEC", @"C:\COSFIM\GUI\"))
                    {
                        result = true;
                    }
                    if (InternalDownLoadFile(acceptDate, "SUBBASIN.SPEC", @"C:\COSFIM\GUI\"))
                    {
                        result = true;
                    }
                }
                if (InternalDownLoadFile(acceptDate, "RADAR.SPEC", @"C:\COSFIM\GUI\"))
                {
                    result = true;
                }
                if (InternalDownLoadFile(acceptDate, "DAM.SPEC", @"C:\COSFIM\GUI\"))
                {
                    result = true;
                }
                if (InternalDownLoadFile(acceptDate, "WLOBS.SPEC", @"C:\COSFIM\GUI\"))
                {
                    result = true;
                }
                if (InternalDownLoadFile(acceptDate, "WLCONST_U.SPEC", @"C:\COSFIM\GUI\"))
                {
                    result = true;
                }
                if (InternalDownLoadFile(acceptDate, "WLCONST_L.SPEC", @"C:\COSFIM\GUI\"))
                {
                    result = true;
                }
                // The flag is set even when every download was skipped or failed, because the
                // attempt itself is what is recorded.
                riverSet.CurrentRiver.IsSPECFileDownLoad = true;
            }

            return result;
        }

        /// <summary>
        /// Looks up one named file for the given date and downloads it over filePath + fileName
        /// unless the local copy already carries the server's version. Returns true only after a
        /// download; "already current", "no row", a failed query and any exception all return
        /// false, so callers cannot tell these cases apart by the result.
        /// </summary>
        private bool InternalDownLoadFile(string acceptDate, string fileName, string filePath)
        {
            try
            {
                UpDateProgressBar(fileName + "을 조회하고 있습니다.", 10);

                System.Data.DataTable searchTable = connector.GetBLCTable(acceptDate, fileName);

                // A null table is treated as a failed query rather than an empty one.
                if (searchTable == null)
                {
                    UpDateProgressBar(fileName + "의 조회가 실패 했습니다.", 100);
                    return false;
                }

                // Exactly one matching row is required; zero rows and several rows both take the
                // "no result" branch below.
                if (searchTable.Rows.Count == 1)
                {
                    if (System.IO.File.Exists(filePath + fileName))
                    {
                        System.IO.StreamReader fileReader = null;
                        string fileVersion = null;

                        try
                        {
                            fileReader = new System.IO.StreamReader(filePath + fileName, System.Text.Encoding.Default);
                            fileVersion = fileReader.ReadLine();
                            // The local version is the first space- or tab-separated token of the
                            // file's first line. An empty file makes ReadLine return null, and the
                            // Split then throws; that exception is caught below, and the file is
                            // downloaded again.
                            fileVersion = fileVersion.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)[0];
                            // The server stamp is the first eight characters of column 1, reshaped
                            // to match the local header: "12345678" becomes "1234/5678" after the
                            // first Insert, then "1234/56/78" after the second.
                            string acceptVersion = searchTable.Rows[0][1].ToString().Substring(0, 8);
                            acceptVersion = acceptVersion.Insert(4, "/").Insert(7, "/");

                            if (fileVersion == acceptVersion)
                            {
                                UpDateProgressBar(fileName + "은 적합한 버전 입니다.", 100);
                                return false;
                            }
                        }
                        catch (Exception exc)
                        {
                            // Any failure while reading or comparing the local header is only
                            // traced, and control falls through to the download so a damaged local
                            // file gets replaced.
                            TraceWriter(exc);
                        }
                        finally
                        {
                            if (fileReader != null) { fileReader.Close(); }
                        }
                    }

                    // The SEQNO column identifies the stored file on the server; the download
                    // writes it directly over the local path.
                    string acceptFileName = searchTable.Rows[0]["SEQNO"].ToString();

                    UpDateProgressBar(fileName + "을 다운로드 하고 있습니다.", 50);
                    connector.BlcFileDownLoad(acceptFileName, filePath + fileName);
                    UpDateProgressBar(fileName + "의 다운로드를 완료 했습니다.", 100);

                    return true;
                }
                else
                {
                    UpDateProgressBar(fileName + "의 조회 결과가 없습니다.", 100);
                    return false;
                }
            }
            catch (Exception exc)
            {
                // Progress is reset to 0 on error instead of 100, so the bar shows the failure
                // distinctly from the finished states.
                UpDateProgressBar(fileName + "을 다운로드 중 오류가 발생 했습니다.", 0);
                TraceWriter(exc);
                return false;
            }
        }

        /// <summary>
        /// Same version check and download pattern as InternalDownLoadFile, but for a diagram
        /// archive holding FileCode.doml and FileCode.png. Here the local version comes from
        /// fileVersionManager instead of the file contents, and both local files must exist for the
        /// download to be skipped.
        /// </summary>
        private bool InternalDownLoadDiagram(string acceptDate, BaseOptionData data)
        {
            try
            {
                UpDateProgressBar(data.Name + " 모식도를 조회하고 있습니다.", 10);

                // The database code is right-padded with '0' to seven characters, so a code of
                // "1012" is sent as "1012000".
                System.Data.DataTable searchTable = connector.GetDiagramTable(acceptDate, data.DBCode.ToString().PadRight(7, '0'), ModelType.Cosfim);

                if (searchTable == null)
                {
                    UpDateProgressBar(data.Name + " 모식도의 조회가 실패 했습니다.", 100);
                    return false;
                }

                if (searchTable.Rows.Count == 1)
                {
                    string domlFileName = data.FileCode + ".doml";
                    string domlFileFullName = @"C:\COSFIM\GUI\Diagram\" + domlFileName;
                    string mapFileName = data.FileCode + ".png";
                    string mapFileFullName = @"C:\COSFIM\GUI\Map\" + mapFileName;

                    if (System.IO.File.Exists(domlFileFullName) && System.IO.File.Exists(mapFileFullName))
                    {
                        string fileVersion = null;

                        try
                        {
                            // If fileVersionManager cannot supply an entry, fileVersion stays
                            // null, the comparison below fails and the diagram is downloaded.
                            fileVersion = fileVersionManager[data.FileCode];
                        }
                        catch (Exception) { }

                        // Unlike spec files, the diagram stamp is compared as the raw eight
                        // characters with no slashes inserted.
                        string acceptVersion = searchTable.Rows[0][1].ToString().Substring(0, 8);

                        if (fileVersion == acceptVersion)
                        {
                            UpDateProgressBar(data.Name + " 모식도는 적합한 버전 입니다.", 100);
                            return false;
                        }
                    }

                    string acceptFileName = searchTable.Rows[0]["SEQNO"].ToString();

                    UpDateProgressBar(data.Name + " 모식도를 다운로드 하고 있습니다.", 50);

                    // Every diagram uses the same temporary archive name, so each download
                    // overwrites the previous archive.
                    string tempFullName = System.IO.Path.Combine(@"C:\COSFIM\GUI\TEMP\", "dia.zip");

                    string version = connector.DiagramFileDownLoad(acceptFileName, tempFullName, ModelType.Cosfim);

                    // The archive must contain FileCode.doml and FileCode.png at its root; if
                    // either is missing, File.Move throws, the catch below reports the error and
                    // false is returned.
                    DRARODOR.Compress.ZipWrapper.Extract(tempFullName, @"C:\COSFIM\GUI\TEMP\");

                    // File.Move will not overwrite an existing destination, so the old file is
                    // deleted first; File.Delete does nothing when the file is already absent.
                    System.IO.File.Delete(domlFileFullName);
                    System.IO.File.Move(System.IO.Path.Combine(@"C:\COSFIM\GUI\TEMP\", domlFileName), domlFileFullName);

                    System.IO.File.Delete(mapFileFullName);
                    System.IO.File.Move(System.IO.Path.Combine(@"C:\COSFIM\GUI\TEMP\", mapFileName), mapFileFullName);

                    UpDateProgressBar(data.Name + " 모식도의 다운로드를 완료 했습니다.", 100);

                    // The version is recorded only after both files have been moved into place. A
                    // failure during extraction or moving therefore leaves the old entry, and the
                    // next call tries again.
                    fileVersionManager[data.FileCode] = version.Substring(0, 8);

                    return true;
                }
                else
                {
                    UpDateProgressBar(data.Name + " 모식도의 조회 결과가 없습니다.", 100);
                    return false;
                }
            }
            catch (Exception exc)
            {
                UpDateProgressBar(data.Name + " 모식도를 다운로드 중 오류가 발생 했습니다.", 0);
                TraceWriter(exc);
                return false;
            }
        }

        #endregion

        #region "UserControl"

        /// <summary>
        /// Switches the search button between the data-selection menu and an empty menu to match
        /// the current mode. In HDAM the dam combo box is enabled; in the three AWL modes the combo
        /// box is disabled and the drop-down is used instead. Other modes leave both controls as
        /// they are.
        /// </summary>
        private void EnableDamNameComboBox()
        {
            switch (riverSet.CurrentRiver.Mode)
            {
                case ImitationMode.HDAM: //on-line
                    // Mono's ToolBarButton refuses null, so an empty menu clears the drop-down.
                    toolBarButton_Search.DropDownMenu = new ContextMenu();
                    comboBox_DamName.Enabled = true;
                    break;

                case ImitationMode.AWLOBS:
                case ImitationMode.AWLUP:
                case ImitationMode.AWLLOW: //검보정
                    toolBarButton_Search.DropDownMenu = contextMenu_DataSelect;
                    comboBox_DamName.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Hides or shows the slide panel by mode: HDAM and AWLOBS call DeSlide, AWLUP and AWLLOW
        /// call Slide. Any other mode, or a missing slide form, changes nothing.
        /// </summary>
        private void SlideControlSildeForm()
        {
            if (controlSlideForm == null) { return; }

            switch (riverSet.CurrentRiver.Mode)
            {
                case ImitationMode.HDAM: //on-line
                case ImitationMode.AWLOBS: //검보정
                    controlSlideForm.DeSlide();
                    break;
                case ImitationMode.AWLUP:
                case ImitationMode.AWLLOW:
                    controlSlideForm.Slide();
                    break;
            }
        }

        /// <summary>
        /// Opens the graph for the first DSS entry.
        /// </summary>
        private void CreateGraphForm(DrawObject drawObject)
        {
            CreateGraphForm(drawObject, 0);
        }
        /// <summary>
        /// Builds a new GraphForm and binds it to the river data. If graphList already holds an
        /// equal form, the new one takes its place, screen position, size, fixed axes and series
        /// visibility, and the old one is disposed. Otherwise the new form is appended and cascaded
        /// from the previous last graph. Either way, the AnalysisForm is pointed at the new form.
        /// </summary>
        private void CreateGraphForm(DrawObject drawObject, int dssIndex)
        {
            GraphForm form = new GraphForm(drawObject);
            form.KeyDown += Form_KeyDown;
            form.Activated += new EventHandler(GraphForm_Activated);

            try
            {
                // A single water system binds the current river. With several systems, the parent
                // of the first NDANORD entry is bound instead; when NDANORD is empty, nothing is
                // assigned before DataBinding.
                if (!riverSet.IsMultiWaterSystem())
                {
                    form[0] = riverSet.CurrentRiver;
                }
                else if (riverSet.NDANORD.Count > 0)
                {
                    form[0] = riverSet.GetOptionData(riverSet.NDANORD[0]).Parent;
                }

                // A failed binding returns before the form is added to graphList or shown, so no
                // empty window appears.
                if (!form.DataBinding(dssIndex)) { return; }
            }
            catch (Exception exc)
            {
                DRARODOR.Util.InfoMessage((exc.Message + Environment.NewLine + exc.StackTrace));
                return;
            }

            // An index other than -1 means graphList already holds a form it treats as equal to
            // the new one, and that entry is replaced in place instead of a second window being
            // opened.
            int index = graphList.IndexOf(form);
            if (index == -1)
            {
                graphList.Add(form);
                formManager.ShowForm<AnalysisForm>();
                formManager.GetForm<AnalysisForm>().GraphForm = form;
                form.Show();

                // Only second and later graphs are offset; the first one keeps the position that
                // Show gave it.
                if (graphList.Count > 1)
                {
                    ChangeLocationGraphForm(graphList[graphList.Count - 2], form);
                }
            }
            else
            {
                try
                {
                    GraphForm oldGraph = graphList[index];
                    oldGraph.WindowState = FormWindowState.Normal;

                    // Fixed axis ranges carry over: AxisData is filled from each old axis and then
                    // applied to the matching axis of the new chart, for the left axis, the right
                    // axis and the first custom axis.
                    if (oldGraph.Chart.IsAxisFix)
                    {
                        form.Chart.AxisFix();

                        AxisData axisData = new AxisData();

                        axisData.SetData(oldGraph.Chart.Axes.Left);
                        axisData.GetData(form.Chart.Axes.Left);
                        axisData.SetData(oldGraph.Chart.Axes.Right);
                        axisData.GetData(form.Chart.Axes.Right);

                        // The first custom axis is copied only when the old chart has one, and the
                        // new chart is then expected to have a custom axis at index 0 as well.
                        if (oldGraph.Chart.Axes.Custom.Count > 0)
                        {
                            axisData.SetData(oldGraph.Chart.Axes.Custom[0]);
                            axisData.GetData(form.Chart.Axes.Custom[0]);
                        }
                    }
                    graphList[index] = form;

                    formManager.ShowForm<AnalysisForm>();
                    formManager.GetForm<AnalysisForm>().GraphForm = form;

                    // Layout is suspended while the new form is moved onto the old form's bounds,
                    // because Show has already placed it once.
                    form.SuspendLayout();
                    form.Show();

                    form.Location = oldGraph.Location;
                    form.Size = oldGraph.Size;

                    // Series visibility is copied by position, and only when both charts have the
                    // same number of series; otherwise the new chart keeps its default visibility.
                    if (form.Chart.Series.Count == oldGraph.Chart.Series.Count)
                    {
                        for (int i = 0; i < form.Chart.Series.Count; i++)
                        {
                            form.Chart.Series[i].Visible = oldGraph.Chart.Series[i].Visible;
                        }
                    }
                    form.ResumeLayout();
                    // The old window is disposed only after the new one has taken its list slot
                    // and its place on screen.
                    oldGraph.Dispose();
                }
                catch (Exception exc)
                {
                    DRARODOR.Util.InfoMessage((exc.Message + Environment.NewLine + exc.StackTrace));
                }
            }

            if (riverSet.CurrentRiver.IsConnectionMode())
            {
                // In connection mode, the list-wide SeriesVisibleType is applied to the last entry
                // of graphList.
                graphList[graphList.Count - 1].Chart.SeriesVisibleType = graphList.SeriesVisibleType;
            }
        }

        /// <summary>
        /// Cascades the new graph 25 pixels right of and below the previous one, but only if it
        /// then fits the virtual screen. For example, with the previous graph at (100,100), an
        /// 800x600 graph and a 1920x1080 virtual screen, 925 &lt; 1920 and 725 &lt; 1080, so the
        /// new graph goes to (125,125). Otherwise its position is left unchanged.
        /// </summary>
        private void ChangeLocationGraphForm(GraphForm oriGraph, GraphForm currentGraph)
        {
            System.Drawing.Point oldPT = oriGraph.Location;
            System.Drawing.Rectangle virtualRect = SystemInformation.VirtualScreen;

            if (oldPT.X + currentGraph.Width + 25 < virtualRect.Width &&
                oldPT.Y + currentGraph.Height + 25 < virtualRect.Height)
            {
                currentGraph.Location = new System.Drawing.Point(oldPT.X + 25, oldPT.Y + 25);
            }
        }

        /// <summary>
        /// Toggles the description box between single-line and multi-line. Every other control on
        /// the form moves by the same 50 pixels and the form height changes to match. When
        /// expanding, the box becomes 28 + 45 = 73 pixels high.
        /// </summary>
        private void ExpandDescription()
        {
            textBox_Description.Multiline = !textBox_Description.Multiline;
            textBox_Description.Height = 28;

            int add = textBox_Description.Multiline ? 50 : -50;

            // The label, the expand button and the description box itself stay put; every other
            // top-level control is shifted down when expanding and up when collapsing.
            foreach (Control temp in this.Controls)
            {
                switch (temp.Name)
                {
                    case "defaultLabel4":
                    case "button_Expand":
                    case "textBox_Description":
                        continue;
                }

                temp.Location = new System.Drawing.Point(temp.Location.X, temp.Location.Y + add);
            }

            this.Height += add;
            this.textBox_Description.Height += (add - 5);
        }

        #endregion

        #endregion

        #region "Home"

        /// <summary>
        /// Re-reads BASIN.SPEC and rebuilds the current River from its spec entry, writing it back
        /// into riverSet at the same index. It then reselects the previously chosen data by name
        /// and reloads and rebinds it. Finally, the time pickers are reset to the same hour
        /// yesterday (start) and today (current).
        /// </summary>
        private void InitializeDate()
        {
            DRARODOR.Data.SimpleDateTime sdt;

            BasinSPECReader initialBasinSpec = new BasinSPECReader(@"C:\COSFIM\GUI\BASIN.SPEC");
            // The river index and the selected data name are captured before CurrentRiver is
            // replaced, because the new River object starts with its own data and would lose the
            // selection.
            int index = riverSet.GetRiverIndex(riverSet.CurrentRiver.CurrentData.WaterSystemCode);
            string insertData = riverSet.CurrentRiver.CurrentData.Name;
            riverSet.CurrentRiver = new River(initialBasinSpec[riverSet.CurrentRiver.Name], riverSet);
            riverSet[index] = this.riverSet.CurrentRiver;
            riverSet.CurrentRiver.CurrentData = riverSet.CurrentRiver.GetData(insertData);

            BacusLoad(riverSet.CurrentRiver);
            DataBinding();

            // Minutes are zeroed on both pickers, so at 14:37 the start becomes 14:00 one day
            // earlier and the current time becomes 14:00 today.
            sdt = new SimpleDateTime(DateTime.Now.AddDays(-1));
            sdt.Minute = 0;
            timePicker_Start.SimpleDateTime = sdt;

            sdt = new SimpleDateTime(DateTime.Now);
            sdt.Minute = 0;
            timePicker_Current.SimpleDateTime = sdt;

            RefreshChildForms();
        }

        /// <summary>
        /// Closes all managed forms and forgets every graph together under the form's lock, so
        /// graphList is not cleared while another locked section is using it.
        /// </summary>
        private void CloseAllForm()
        {
            lock (this)
            {
                formManager.Clear();
                graphList.Clear();
            }
        }

        #endregion

        #region "Initialize"

        /// <summary>
        /// Empties the TEMP folder, including subfolders, but keeps the folder itself.
        /// Directory.GetDirectories throws if the folder does not exist, and a file that is in use
        /// makes Delete throw.
        /// </summary>
        private void DeleteTemp()
        {
            foreach (string dir in System.IO.Directory.GetDirectories(@"C:\COSFIM\GUI\TEMP\"))
            {
                System.IO.Directory.Delete(dir, true);
            }

            foreach (string file in System.IO.Directory.GetFiles(@"C:\COSFIM\GUI\TEMP\"))
            {
                System.IO.File.Delete(file);
            }
        }

        #endregion

        #region "Custom"

        /// <summary>
        /// Single mode shows the diagram of the selected data; every other mode shows the diagram
        /// of HData.
        /// </summary>
        private void ShowDiagram()
        {
            if (riverSet.CurrentRiver.IsSingleMode())
            {
                ShowDiagram(riverSet.CurrentRiver.CurrentData.FileCode);
            }
            else
            {
                ShowDiagram(riverSet.CurrentRiver.HData.FileCode);
            }
        }

        private void ShowDiagram(string fileCode)
        {
            formManager.ShowForm<COSFIM.Forms.Sub.DiagramForm>();
            COSFIM.Forms.Sub.DiagramForm form = formManager.GetForm<COSFIM.Forms.Sub.DiagramForm>();

            // Removing before adding keeps exactly one subscription when the same form is reused.
            // Delegates compare by target and method, so the freshly created delegate removes the
            // earlier one, and removing one that was never attached does nothing.
            form.CanvasMouseClick -= new ObjectHandler(CanvasClick);
            form.CanvasMouseClick += new ObjectHandler(CanvasClick);

            form.ButtonAreaClick -= new EventHandler(ButtonAreaClick);
            form.ButtonAreaClick += new EventHandler(ButtonAreaClick);
            form.FileCode = fileCode;
        }

        #endregion

        #region "Home"

        private bool IsUpDate()
        {
            if (!connector.IsConnect) { throw new COSFIMException("오프라인 모드로 구동중 입니다."); }

            Version current = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            Version checkup = connector.GetVersion();

            if (current < checkup)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Downloads the updater archive and unpacks it into TEMP. The updater is then started with
        /// this program's executable file name, and the current process ends. If the download
        /// fails, a message is shown and the method returns with the program still running.
        /// </summary>
        private void UpDate()
        {
            string tempArea = @"C:\COSFIM\GUI\TEMP\";

            //DownLoad UpDater
            DownLoadHelper helper = new DownLoadHelper("http://update.example/COSFIM.UpDater.zip");
            string file = System.IO.Path.Combine(@"C:\COSFIM\GUI\TEMP\", "COSFIM.UpDater.zip");

            try
            {
                helper.DownLoad(file); //첨부파일을 다운로드 한다
                System.Windows.Forms.MessageBox.Show("COSFIM.UpDater.zip 업데이트 파일의 다운로드 완료. 계속 진행합니다.");
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show("업데이트 다운로드 실패. 수동으로 업데이트 바랍니다." + exc.Message);
                helper.Dispose();
                return;
            }

            helper.Dispose();

            DRARODOR.Compress.ZipWrapper.Extract(file, tempArea);

            // Only the file name of the executable is passed, wrapped in quotes so that a name
            // containing spaces arrives as one argument.
            System.Diagnostics.Process.Start(System.IO.Path.Combine(tempArea, "COSFIM.UpDater.exe"),
                string.Format("\"{0}\"", System.IO.Path.GetFileName(Application.ExecutablePath)));

            // Kill ends the process immediately, without the usual form closing and shutdown
            // steps.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
        
        /// <summary>
        /// A missing model executable counts as out of date; otherwise, the file version of
        /// cosfim.exe is compared with the version the server reports.
        /// </summary>
        private bool IsModelUpDate()
        {
            if (!System.IO.File.Exists(@"C:\COSFIM\BIN\cosfim.exe"))
            {
                return true;
            }

            Version current = VersionHelper.GetVersion(@"C:\COSFIM\BIN\cosfim.exe");
            Version checkup = connector.GetCOSFIMVersion();

            if (current < checkup)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Base name shared by the local manual file and its download archive; overriding it
        /// changes both paths together.
        /// </summary>
        protected virtual string ManualName
        {
            get
            {
                return "cosfim";
            }
        }

        /// <summary>
        /// Key used both in manualVersionManager and for the server version lookup.
        /// </summary>
        protected virtual COSFIM.Provider.VersionType ManualVersionType
        {
            get
            {
                return COSFIM.Provider.VersionType.MANUAL;
            }
        }

        /// <summary>
        /// Returns true when the manual file is missing or has no recorded version. Otherwise, it
        /// compares the recorded version with the server's. A recorded string that Version cannot
        /// parse throws out of this method.
        /// </summary>
        private bool IsManualUpDate()
        {
            if (!System.IO.File.Exists(@"C:\COSFIM\GUI\Manual\" + this.ManualName + ".HWP"))
            {
                return true;
            }

            string currentVersion = null;

            try
            {
                currentVersion = manualVersionManager[this.ManualVersionType.ToString()];
            }
            catch (Exception)
            {
                return true;
            }

            Version current = new Version(currentVersion);

            Version checkup = connector.GetVersion(this.ManualVersionType);

            if (current < checkup)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Enters the form's monitor and starts an asynchronous download; the monitor is exited
        /// only in help_MalualDownloadCompleted, after extraction finishes.
        /// </summary>
        private void UpDateManual()
        {
            Monitor.Enter(this);

            DownLoadHelper helper = new DownLoadHelper(Define.GetModelURL(this.ManualName + "manual.ZIP"));
            helper.DownloadCompleted += new EventHandler(help_MalualDownloadCompleted);
            // The completion handler opens the same archive with a lower-case ".zip"; Windows file
            // names ignore case, so both refer to one file.
            helper.DownLoadAsync(@"C:\COSFIM\GUI\TEMP\" + this.ManualName + "manual.ZIP");
        }

        /// <summary>
        /// Runs when the manual download finishes. It unpacks the manual, records the server's
        /// version, then opens the manual with its associated program. The finally block disposes
        /// the helper that raised the event and exits the monitor, even when extraction fails.
        /// </summary>
        private void help_MalualDownloadCompleted(object sender, EventArgs e)
        {
            try
            {
                string file = System.IO.Path.Combine(@"C:\COSFIM\GUI\TEMP\", this.ManualName + "manual.zip");
                DRARODOR.Compress.ZipWrapper.Extract(file, @"C:\COSFIM\GUI\Manual\");

                // The recorded version is fetched again from the server after extraction, so
                // IsManualUpDate then finds the manual current.
                manualVersionManager[this.ManualVersionType.ToString()] = connector.GetVersion(this.ManualVersionType).ToString();

                System.Diagnostics.Process.Start(@"C:\COSFIM\GUI\Manual\" + this.ManualName + ".HWP");
            }
            finally
            {
                (sender as IDisposable).Dispose();
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same monitor handoff as UpDateManual: the monitor entered here is exited in
        /// helper_DownloadCompleted.
        /// </summary>
        private void UpDateModel()
        {
            Monitor.Enter(this);

            string tempFile = System.IO.Path.Combine(@"C:\COSFIM\GUI\TEMP\", "COSFIM.zip");

            DownLoadHelper helper = new DownLoadHelper(Define.GetModelURL("COSFIM.zip"));
            helper.DownloadCompleted += new EventHandler(helper_DownloadCompleted);
            helper.DownLoadAsync(tempFile);
        }

        private void helper_DownloadCompleted(object sender, EventArgs e)
        {
            try
            {
                string temp = System.IO.Path.Combine(@"C:\COSFIM\GUI\TEMP\", "COSFIM.zip");
                // The model archive is unpacked directly into BIN, over the existing model files.
                DRARODOR.Compress.ZipWrapper.Extract(temp, @"C:\COSFIM\BIN\");
            }
            finally
            {
                (sender as IDisposable).Dispose();
                Monitor.Exit(this);
            }
        }

        #endregion

        #region "utility"

        /// <summary>
        /// Chooses the default drawing object from the DSS name found in MF.PLT. If the RORDAM spec
        /// knows the name, a DelayDam is created; if an ArgumentException is raised, a Channel or
        /// an OBSWL is created instead. Any other exception is traced, and null is returned.
        /// </summary>
        private DrawObject CreateDefaultDrawObject()
        {
            DrawObject output = null;
            try
            {
                RORDamSPECReader rordamReader = new RORDamSPECReader(@"C:\COSFIM\GUI\RORDAM.SPEC");
                string dssInfoName = GetDssInfoName();
                try
                {
                    RORDamSpecData rordam = rordamReader[dssInfoName];
                    // A missing MF.PLT shows a message and returns null before any object is
                    // created.
                    if (!System.IO.File.Exists(riverSet.CurrentRiver.HData.FileHeadPath + "MF.PLT"))
                    {
                        DRARODOR.Util.InfoMessage(riverSet.CurrentRiver.HData.FileCode + "MF.PLT 파일이 존재하지 않습니다.");
                        return null;
                    }
                    // The PLT reader is given the year of HData's current time.
                    PltReader pltReader = new PltReader(riverSet.CurrentRiver.HData.FileHeadPath + "MF.PLT", riverSet.CurrentRiver.HData.CurrentTime.Year);
                    output = new Draw.Other.DelayDam();
                    // The channel index is written with two digits, so channel 3 becomes "C03 "
                    // followed by the DSS name.
                    output.Name = string.Format(@"C{0} {1}", pltReader[1].GetChannelIndex(rordam.Index).ToString("00"), dssInfoName);
                }
                catch (ArgumentException)
                {
                    if (dssInfoName.IndexOf("하도") > -1)
                    {
                        output = new Draw.Other.Channel();
                        // A name containing "하도" becomes a channel named "C" plus the name with
                        // that text removed; for example, "하도5" gives "C5".
                        output.Name = "C" + dssInfoName.Replace("하도", string.Empty);
                    }
                    else
                    {
                        output = new Draw.Other.OBSWL();
                        output.Name = dssInfoName;
                    }
                }
            }
            catch (Exception exc)
            {
                TraceWriter((exc));
            }

            return output;
        }

        /// <summary>
        /// Returns the DSS name recorded in MF.PLT, or an empty string when the file is missing or
        /// cannot be read.
        /// </summary>
        private string GetDssInfoName()
        {
            if (!System.IO.File.Exists(riverSet.CurrentRiver.HData.FileHeadPath + "MF.PLT"))
            {
                return string.Empty;
            }

            try
            {
                PltDSSNameReader pltReader = new PltDSSNameReader(riverSet.CurrentRiver.HData.FileHeadPath + "MF.PLT");

                if (pltReader != null)
                {
                    return pltReader.DSSName;
                }
            }
            catch (Exception exc)
            {
                TraceWriter((exc));
            }

            return string.Empty;
        }

        /// <summary>
        /// Copies the river's IsUnityPart flag onto the form; a null form is ignored.
        /// </summary>
        private void SetUnitPart(IUnitPart form)
        {
            if (form == null) { return; }

            form.IsUnitPart = riverSet.CurrentRiver.IsUnityPart;
        }

        #endregion

        #region "ComboBox-SelectedIndexChanged"

        /// <summary>
        /// Makes the first river whose Code equals the selected combo item's Value the current
        /// river; if none matches, CurrentRiver is left unchanged.
        /// </summary>
        private void SetSelectRiver()
        {
            foreach (River r in riverSet)
            {
                if (r.Code == (comboBox_waterSystem.SelectedItem as DRARODOR.Controls.Default.DefaultComboBoxItem).Value)
                {
                    riverSet.CurrentRiver = r;
                    break;
                }
            }
        }

        /// <summary>
        /// Only when a download is requested and the connector is connected: downloads the files,
        /// reloads the current river, then refreshes the child forms.
        /// </summary>
        private void DownLoadBLCFileWaterSystemChanged(bool isDownLoad)
        {
            if (isDownLoad && connector != null && connector.IsConnect)
            {
                DownLoadBLCFile();

                // The handler is detached around ReLoad so that any SelectedIndexChanged raised
                // during the reload does not reach comboBox_waterSystem_SelectedIndexChanged.
                comboBox_waterSystem.SelectedIndexChanged -= new EventHandler(comboBox_waterSystem_SelectedIndexChanged);

                riverSet.CurrentRiver.ReLoad();

                comboBox_waterSystem.SelectedIndexChanged += new EventHandler(comboBox_waterSystem_SelectedIndexChanged);
                RefreshChildForms();
            }
        }

        /// <summary>
        /// Same as DownLoadBLCFileWaterSystemChanged, but for the imitation-mode combo box, and
        /// without refreshing the child forms afterwards.
        /// </summary>
        private void DownLoadBLCFileImitationModeChanged(bool isDownLoad)
        {
            if (isDownLoad && connector != null && connector.IsConnect)
            {
                DownLoadBLCFile();

                comboBox_ImitationMode.SelectedIndexChanged -= new EventHandler(comboBox_ImitationMode_SelectedIndexChanged);

                riverSet.CurrentRiver.ReLoad();

                comboBox_ImitationMode.SelectedIndexChanged += new EventHandler(comboBox_ImitationMode_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Rebuilds the dam combo box and the data-selection menu. Administrators and masters see
        /// HData first, followed by every data item. Other users see only the items whose DBCode
        /// they hold power for. The menu receives only items whose index is below DamCount.
        /// </summary>
        private void ResetDamName()
        {
            comboBox_DamName.Items.Clear();
            contextMenu_DataSelect.MenuItems.Clear();

            if (this.Connector.IsAdministratorOrMaster())
            {
                this.comboBox_DamName.Items.Add(riverSet.CurrentRiver.HData.Name, riverSet.CurrentRiver.HData.WaterSystemCode);
                contextMenu_DataSelect.MenuItems.Add(riverSet.CurrentRiver.HData.Name, new EventHandler(menuItem_DataSelect_Click));
            }

            for (int i = 0; i < riverSet.CurrentRiver.Data.Length; i++)
            {
                OptionData item = riverSet.CurrentRiver.Data[i];

                if (this.Connector.IsAdministratorOrMaster())
                {
                    this.comboBox_DamName.Items.Add(item.Name, item.WaterSystemCode);

                    if (i < riverSet.CurrentRiver.DamCount)
                    {
                        contextMenu_DataSelect.MenuItems.Add(item.Name, new EventHandler(menuItem_DataSelect_Click));
                    }
                }
                else if (this.Connector.IsContainPower(item.DBCode.ToString()))
                {
                    this.comboBox_DamName.Items.Add(item.Name, item.WaterSystemCode);

                    if (i < riverSet.CurrentRiver.DamCount)
                    {
                        contextMenu_DataSelect.MenuItems.Add(item.Name, new EventHandler(menuItem_DataSelect_Click));
                    }
                }
            }

            if (connector.IsAdministratorOrMaster())
            {
                // Index 1 skips the HData entry that administrators get first, so the first data
                // item is selected; other users get their first permitted item at index 0.
                comboBox_DamName.SelectedIndex = 1;
            }
            else
            {
                comboBox_DamName.SelectedIndex = 0;
            }
        }

        #endregion

        #region"ContextMenu-Click"

        /// <summary>
        /// Opens a model file with the program associated with its type. In single mode, the path
        /// is built from the current data's file code and the extension key. In other modes, a file
        /// dialog opens in WRKSPACE, or in blc for BLC files. An unknown key or a cancelled dialog
        /// leaves a folder path, so the "file does not exist" message is shown.
        /// </summary>
        private void ShowFile(string fileExt)
        {
            System.Diagnostics.Trace.Write("[COSFIM.Forms\\ControlForm.Method.cs] ShowFile()  fileExt : " + fileExt);

            string filePath = @"C:\COSFIM\WRKSPACE\";

            if (riverSet.CurrentRiver.IsSingleMode())
            {
                string fileCode = riverSet.CurrentRiver.CurrentData.FileCode;

                switch (fileExt)
                {
                    case "GRP":
                        filePath = filePath + fileCode + "MF.GRP";
                        break;
                    case "GSB":
                        filePath = filePath + fileCode + "MF.GSB";
                        break;
                    case "OUT":
                        filePath = filePath + fileCode + "MF.OUT";
                        break;
                    case "REP":
                        filePath = filePath + fileCode + "MF.REP";
                        break;
                    case "BLC":
                        filePath = @"C:\COSFIM\blc\";
                        filePath = filePath + fileCode + "MF.BLC";
                        break;
                    case "OPT":
                        filePath = filePath + fileCode + "MF.OPT";
                        break;
                    case "DAT":
                        filePath = filePath + fileCode + "MF.DAT";
                        break;
                    case "RAOBS":
                        filePath = filePath + fileCode + "_RAOBS.DAT";
                        break;
                    case "BAOBS":
                        filePath = filePath + fileCode + "_BAOBS.DAT";
                        break;
                    case "BASEFL":
                        filePath = filePath + fileCode + "_BASEFL.DAT";
                        break;
                    case "PLT":
                        filePath = filePath + fileCode + "MF.PLT";
                        break;
                    case "BASIN":
                        filePath = filePath + fileCode + "BASIN1.OU";
                        break;
                    case "CHANN":
                        filePath = filePath + fileCode + "CHANN1.OU";
                        break;
                    case "SUBQ":
                        filePath = filePath + fileCode + "SUB-Q.OUT";
                        break;
                    case "CHAQ":
                        filePath = filePath + fileCode + "CHA-Q.OUT";
                        break;
                    case "DSM":
                        filePath = filePath + fileCode + "MF.DSM";
                        break;
                }
            }
            else
            {
                DRARODOR.SaveLoadManager manager = new DRARODOR.SaveLoadManager();

                switch (fileExt)
                {
                    case "BLC":
                        filePath = @"C:\COSFIM\blc\";
                        break;
                    case "DAM":
                        // In multi mode, DAM is expanded to the full HData file name, so the
                        // dialog filter matches that single file.
                        fileExt = riverSet.CurrentRiver.HData.FileCode + "MF.DAM";
                        break;
                    case "RAOBS":
                        fileExt = "_RAOBS.DAT";
                        break;
                    case "BAOBS":
                        fileExt = "_BAOBS.DAT";
                        break;
                    case "BASEFL":
                        fileExt = "_BASEFL.DAT";
                        break;
                    case "BASIN":
                        fileExt = "BASIN1.OU";
                        break;
                    case "CHANN":
                        fileExt = "CHANN1.OU";
                        break;
                    case "SUBQ":
                        fileExt = "SUB-Q.OUT";
                        break;
                    case "CHAQ":
                        fileExt = "CHA-Q.OUT";
                        break;
                    case "OU1":
                        fileExt = "OU1";
                        break;
                    case "OU2":
                        fileExt = "OU2";
                        break;
                }

                manager.InitialDirectory = filePath;
                manager.Title = "" + fileExt + " 열기";

                // A three-character key such as "OPT" produces the pattern "*.OPT". Longer keys
                // such as "_RAOBS.DAT" are used as suffixes, producing "*_RAOBS.DAT".
                if (fileExt.Length == 3)
                {
                    manager.Filter = string.Format("{0}파일(*.{1})|*.{2}|모든파일(*.*)|*.*", fileExt, fileExt, fileExt);
                }
                else
                {
                    manager.Filter = string.Format("{0}파일(*{1})|*{2}|모든파일(*.*)|*.*", fileExt, fileExt, fileExt);
                }

                if (manager.Load())
                {
                    filePath = manager.FileName;
                }
            }

            // When filePath is still a folder, File.Exists is false, so this branch is also
            // reached after a cancel or an unmatched key.
            if (System.IO.File.Exists(filePath))
            {
                try
                {
                    System.Diagnostics.Process.Start(filePath);
                }
                catch (Exception)
                {
                    // When the shell cannot open the file, for example because no program is
                    // associated with the type, it is opened in Notepad, with the path quoted so
                    // that spaces do not split it.
                    System.Diagnostics.Process.Start("notepad.exe", "\"" + filePath + "\"");
                }
            }
            else
            {
                DRARODOR.Util.InfoMessage("파일이 존재하지 않습니다.");
            }
        }

        #endregion

        #region "Process"

        /// <summary>
        /// Runs the model synchronously between two UI updates. All UI changes go through Invoke,
        /// so the method can be called from a worker thread. An exit code of 0 continues with
        /// FinishProcess on the UI thread. The finally block always re-enables the Run button and
        /// restores the cursor.
        /// </summary>
        private void RunModel()
        {
            MethodInvoker mi1 = null;
            MethodInvoker mi2 = null;

            try
            {
                if (mi1 == null)
                {
                    mi1 = new MethodInvoker(delegate
                        {
                            this.Cursor = Cursors.WaitCursor;
                        });
                }
                base.Invoke(mi1);

                InternalRun();

                #region 모형 수행 후

                // process is set by InternalRun; any other exit code shows the failure in the
                // progress bar and opens the process's error dialog.
                if (process.ExitCode == 0)
                {
                    base.Invoke(new MethodInvoker(FinishProcess));
                }
                else
                {
                    UpDateProgressBar("모형 수행 실패", 0);
                    process.ShowErrDialog();
                }

                #endregion
            }
            catch (Exception exc)
            {
                TraceWriter((exc));
                // Run() throws on a non-zero exit code or a failed input write, so the failure is
                // reported here; the ExitCode branch above only sees successful runs.
                UpDateProgressBar("모형 수행 실패", 0);
                // The failure message is shown through Invoke, so the message box belongs to the
                // UI thread.
                base.Invoke(new MethodInvoker(delegate { DRARODOR.Util.InfoMessage("모형수행이 실패 하였습니다.\n" + exc.Message); }));
            }
            finally
            {
                if (mi2 == null)
                {
                    mi2 = new MethodInvoker
                        (
                            delegate
                            {
                                toolBarButton_Run.Enabled = true;
                                this.Cursor = Cursors.Default;
                            }
                        );
                }

                // Invoke waits until the UI thread has run the delegate, so the button and cursor
                // are restored before RunModel returns.
                base.Invoke(mi2);
            }
        }

        #endregion

        /// <summary>
        /// Loads the NDAM.OPT options from the WRKSPACE folder through the path-taking overload.
        /// </summary>
        private void NDamLoad()
        {
            NDamLoad(@"C:\COSFIM\WRKSPACE\NDAM.OPT");
            NDamLoad(@"C:\COSFIM\WRKSPACE\NDAM.OPT");
        }

        #endregion
    }
}
