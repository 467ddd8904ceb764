/*
 * Runs a training session of the flood-analysis simulator window. On construction it empties and
 * rebuilds the local application-data folder, hides some menu entries and logs in, either from a
 * slash-separated command-line argument or from a login dialog. After login it either resumes the
 * user's saved result for a scenario, downloading and unpacking it and then replaying the hours
 * that were missed, or lets the user pick a scenario; with an MDB connector it instead builds
 * local training input whose rainfall and message figures are scaled by a random factor. A
 * TimeScaleForm then raises tick events, and each tick sets the current time, pulls the decisions
 * of linked dams from the server and reruns the model. A decision, or closing the scale form, runs
 * the model for the selected dam set and zips and uploads the result files. The fields initData,
 * service and multiDamList are set in InitializeData, and the run, restore and save paths read
 * them, so that method must run before any tick.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using DRARODOR;
using DRARODOR.Component;
using DRARODOR.Compress;
using DRARODOR.Data;
using DRARODOR.Forms;
using DRARODOR.IO;
using static DRARODOR.Win32;

using DRARODOR.Controls;

using COSFIM;
using COSFIM.Data;
using COSFIM.IO;
using COSFIM.IO.SPEC;
using COSFIM.Forms.Sub;
using COSFIM.Process;
using COSFIM.Provider;
using COSFIM.Forms;

namespace COSFIMSimulator.Forms
{
    public class SimulForm : ControlForm
    {
        #region 멤버 변수

        /// <summary>
        /// Bounds, in tenths, for the random rainfall factor: rand.Next(7, 14) / 10 yields one of
        /// 0.7, 0.8 ... 1.3.
        /// </summary>
        private const int MIN_RF = 7;
        private const int MAX_RF = 13;

        /// <summary>
        /// Window that drives the simulation clock; it is created with this form, and its events
        /// are wired in the main constructor, so one instance serves the whole session.
        /// </summary>
        private TimeScaleForm scaleForm = new TimeScaleForm();
        /// <summary>
        /// Scenario being trained; assigned only in InitializeData and read by the run, restore and
        /// save paths.
        /// </summary>
        private InitData initData;
        /// <summary>
        /// Model runner, created once in InitializeData; ServiceRun locks on it, so it must be
        /// non-null before any tick or restore.
        /// </summary>
        private ModelService service;
        /// <summary>
        /// Names of dams handled together; null means a single dam. When set, the last entry is the
        /// dam the user decides for (the named dam, or "하류" downstream), and every earlier entry is
        /// a linked dam whose decisions are fetched on each tick.
        /// </summary>
        private List<string> multiDamList;
        /// <summary>
        /// One PTIME string per entry of multiDamList, holding the newest decision time already
        /// applied for that linked dam; null means nothing has been fetched for it yet.
        /// </summary>
        private string[] progressTimes;
        private System.ComponentModel.IContainer components;

        #endregion

        #region 생성자 및 소멸자

        public SimulForm()
            : base(string.Empty)
        {
            // Events are wired before Login runs, because the login path can reach ShowScaleForm
            // and start ticking.
            InitializeComponent();
            scaleForm.TickStart += new EventHandler<SimpleDateTimeArgs>(scaleForm_TickStart);
            scaleForm.Tick += new EventHandler<SimpleDateTimeArgs>(scaleForm_Tick);
            scaleForm.TickEnd += new EventHandler<SimpleDateTimeArgs>(scaleForm_TickEnd);
            scaleForm.DS += new EventHandler(scaleForm_DS);
            scaleForm.Disposed += new EventHandler(scaleForm_Disposed);
            scaleForm.Tag = this;

            //시뮬레이터 설정값 기존 정상화에서만 존재하는 버튼 비활성화
            this.InitMenu();

            //로그인 되기전에 홍수분석 워크스페이스 생성
            CreateWRKSPACE();

            // Processes pending window messages before the blocking login flow starts.
            Application.DoEvents();

            // The whole session start runs from inside the constructor; if the user cancels, the
            // form disposes itself before the caller gets it.
            Login();
        }
        //로그인 되기전에 홍수분석 워크스페이스 생성
        private void CreateWRKSPACE()
        {
            // Deletes the application-data folder with everything in it, then recreates it empty
            // with a WRKSPACE subfolder, so no files from an earlier session remain.
            if (Directory.Exists(Define.ApplicationData))
            {
                Directory.Delete(Define.ApplicationData, true);
            }
            Directory.CreateDirectory(Define.ApplicationData);
            string path;
            path = System.IO.Path.Combine(Define.ApplicationData, "WRKSPACE");
            Directory.CreateDirectory(path);
        }
        /// <summary>
        /// PDA에서 사용하는 생성자.
        /// </summary>
        /// <param name="isStart"></param>
        public SimulForm(bool isStart)
            : base(true)
        {
            // Only lays out the controls: on this path no scale-form events are wired, the
            // workspace is not reset and no login happens.
            InitializeComponent();
        }

        //시뮬레이터 설정값 기존 정상화에서만 존재하는 버튼 비활성화
        private void InitMenu()
        {
            // Items are hidden by fixed index (the third entry of the second menu and toolbar
            // buttons 0, 5 and 14), so reordering the menu or toolbar changes what gets hidden.
            ToolStripMenuItem menu = this.menuStrip.Items[1] as ToolStripMenuItem;
            menu.DropDownItems[2].Visible = false;

            // Remove does nothing if the combo box has no item with this text.
            this.comboBox_AnalysisType.Items.Remove("모의운영");

            this.toolBar.Buttons[0].Visible = false;
            this.toolBar.Buttons[5].Visible = false;
            this.toolBar.Buttons[14].Visible = false;
        }
        
        #endregion

        #region 생성자 및 소멸자

        private void Login()
        {
            LoginForm loginDlg = null;
            // GetCommandLineArgs puts the program path at index 0, so a length above 1 means an
            // argument was passed.
            string[] arguments = Environment.GetCommandLineArgs();
            if (arguments.Length > 1)
            {
                Login login = new Login();
                // The argument needs at least one '/': its first two parts go to Login.Do, and
                // without a slash sb[1] is out of range.
                string[] sb = arguments[1].Split('/');
                // This branch only sets Connector; no scenario or scale form is opened on it.
                Connector = login.Do(sb[0], sb[1]);
            }
            else
            {
                loginDlg = new LoginForm();

                if (loginDlg.ShowDialog() == DialogResult.OK)
                {
                    Connector = loginDlg.Connector;
                    // Disposing the login form also closes the progress window it owns.
                    loginDlg.Dispose();

                    // Managers, super managers and users with more than one power entry always get
                    // the scenario list; anyone else resumes their newest saved result when one
                    // exists.
                    if (Connector.Power == Power.Manager || Connector.Power == Power.SuperManager || Connector.PowerList.Count > 1)
                    {
                        ShowSimulListForm();
                    }
                    else
                    {
                        // ListCountQuery returns 0 on any query failure, which also leads to the
                        // scenario list.
                        int resultItem = ListCountQuery();
                        if (resultItem > 0)
                        {
                            DataTable resultResult = ListQuery();
                            // ListQuery sorts by PTIME descending, so row 0 is the newest saved
                            // result.
                            ContinueSimul(resultResult.Rows[0]);
                        }
                        else
                        {
                            ShowSimulListForm();
                        }
                    }
                }
                else
                {
                    // Cancelling login disposes the form, ending the session.
                    this.Dispose();
                }
            }
        }
        /// <summary>
        /// 시뮬리스트 폼을 호출한다.
        /// </summary>
        private void ShowSimulListForm()
        {
            SimulListForm subForm = new SimulListForm();
            // Server connectors choose a stored scenario; an MDB connector instead runs a local
            // training setup with randomized inputs.
            if (!(Connector is MDBProvider))
            {
                subForm[0] = Connector;

                if (subForm.ShowDialog() == DialogResult.OK)
                {
                    InitData data = subForm.SelectData;

                    DataTable result = ListQuery();
                    // If the user already saved a result for this scenario, GoContinue resumes it
                    // and none of the code below runs.
                    if (!GoContinue(result, data.SEQNO))
                    {
                        // Simulated hours since the scenario's real start, e.g. 3 real hours at
                        // ratio 2 give 6; 0 when the scenario has not started yet.
                        int hour = GetInterval(data.SEQNO, data.Ratio);
                        // Current time is the start plus those hours, e.g. start 01:00 and hour 6
                        // give 07:00.
                        data.Current = new SimpleDateTime(data.Start.Date.AddHours(hour));
                        InitializeData(data);
                        // At hour 0 one run is enough; from 1 to TotalHour every hour is replayed;
                        // beyond TotalHour no replay happens and the scale form opens directly.
                        if (hour == 0)
                        {
                            ServiceRun();
                        }
                        else if (hour >= 0 && hour <= data.TotalHour)
                        {
                            // Replays hours 0 to hour from data.Start, with a progress title
                            // marking the recovery as one of missing data.
                            RestoreSimul(data.Start, hour, "누락된");
                        }

                        ShowScaleForm(data);
                    }
                }
                else
                {
                    // Cancelling the list disposes the form.
                    this.Dispose();
                }
            }
            else
            {
                RiverSelectForm riverForm = new RiverSelectForm();
                riverForm[0] = Connector;
                riverForm[1] = RiverSet;

                if (riverForm.ShowDialog() == DialogResult.OK)
                {
                    #region MDB 훈련 셋팅

                    // MDB training: the connector's power list is cut down to the one dam code the
                    // user chose.
                    Connector.PowerList.Clear();
                    Connector.PowerList.Add(riverForm.SelectedDamCode);

                    subForm[0] = Connector;
                    // RandomInitData builds SelectData; InitializeData must run before the
                    // archives below, because they read initData.
                    subForm.RandomInitData();
                    InitializeData(subForm.SelectData);

                    InitDataForm initDataForm = new InitDataForm();
                    initDataForm.River = RiverSet.CurrentRiver;
                    List<DataSet> dataSources = new List<DataSet>();

                    DateTime start = initData.Start.Date;
                    // end is the start date plus TotalHour, e.g. 72 hours from 01:00 ends three
                    // days later at 01:00.
                    SimpleDateTime end = new SimpleDateTime(start.AddHours(initData.TotalHour));

                    FileProviderWrapper mdbArchive = null;
                    // Downstream scenarios load the river's own data set plus one per connected
                    // dam; otherwise only the current dam's set is loaded. Each DataSet is named
                    // after its option data so that ReplaceInitData can look it up by name.
                    if (initData.IsDownStream())
                    {
                        mdbArchive = new FileProviderWrapper(Define.ApplicationData + "\\", initData.Start, end, 60, PeriodCalc.ReadDBCode(RiverSet.CurrentRiver.HData));
                        mdbArchive.DataSet.DataSetName = RiverSet.CurrentRiver.HData.Name;
                        dataSources.Add(mdbArchive.DataSet);

                        // 하류댐 데이터를 가져오는 부분
                        BaseOptionData[] dams = RiverSet.CurrentRiver.GetConnectionDamArray();
                        foreach (BaseOptionData dam in dams)
                        {
                            mdbArchive = new FileProviderWrapper(Define.ApplicationData + "\\", initData.Start, end, 60, PeriodCalc.ReadDBCode(dam));
                            mdbArchive.DataSet.DataSetName = dam.Name;
                            dataSources.Add(mdbArchive.DataSet);
                        }
                    }
                    else
                    {
                        mdbArchive = new FileProviderWrapper(Define.ApplicationData + "\\", initData.Start, end, 60, PeriodCalc.ReadDBCode(RiverSet.CurrentRiver.CurrentData));
                        mdbArchive.DataSet.DataSetName = RiverSet.CurrentRiver.CurrentData.Name;
                        dataSources.Add(mdbArchive.DataSet);
                    }

                    initDataForm.DataSource = dataSources;
                    // Inputs are randomized only if the user accepts the initial-data form;
                    // cancelling still opens the scale form with unscaled files.
                    if (initDataForm.ShowDialog() == DialogResult.OK)
                    {
                        // Seeding with the clock ticks cast to int gives a different factor in
                        // each session.
                        Random rand = new Random((int)DateTime.Now.Ticks);
                        // Next's upper bound is exclusive, hence MAX_RF + 1; e.g. a draw of 12
                        // gives the factor 1.2.
                        double randValue = rand.Next(MIN_RF, MAX_RF + 1) / 10d;
                        // Stored before ReplaceInitData, because RainFallAccept reads
                        // initData.RandValue.
                        initData.RandValue = randValue;
                        foreach (var item in dataSources)
                        {
                            ReplaceInitData(initData, initDataForm.River.GetData(item.DataSetName), item);
                            // The ratio is assigned on every pass with the same form value.
                            initData.Ratio = initDataForm.Ratio;
                        }
                        // The same factor scales the numbers written before "mm" in message.txt.
                        MessageAccept(initData.RandValue);
                    }

                    ShowScaleForm(initData);
                    #endregion
                }
            }
        }

        private void ReplaceInitData(InitData data, BaseOptionData oData, DataSet dataSource)
        {
            River river = RiverSet.CurrentRiver;
            // Scales table 0 in place before writing, so the MF.DAT written next holds the
            // randomized rainfall.
            RainFallAccept(dataSource.Tables[0]);

            SimpleDateTime end = new SimpleDateTime(data.Start.Date.AddHours(data.TotalHour));

            // RF, RFout 까지 강우자료 수정.
            DataWriter writer = new DataWriter(Path.Combine(Define.ApplicationData, oData.FileCode + "MF.DAT"), data.Start, end);
            // Writes the whole data set to <FileCode>MF.DAT for the span from Start to end.
            writer.DataSet = dataSource;
            writer.Write();

            // OptionData dams get their gate values written into outerrel.dat; any other option
            // data gets an MF.DAM file written from the data set instead.
            if (river.CurrentData is OptionData)
            {
                // ho and hc come from columns 2 and 4 of the first row of table 2; an empty table
                // 2 throws here, outside the try.
                double ho = Convert.ToDouble(dataSource.Tables[2].Rows[0][2]);
                double hc = Convert.ToDouble(dataSource.Tables[2].Rows[0][4]);

                string path = Path.Combine(Define.ApplicationData, "outerrel.dat");

                try
                {
                    var outerRel = river.Outerrel.Clone();
                    outerRel.Parse(DRARODOR.IO.StreamReader.Open(path).ReadLines());

                    // Every row of every outerrel entry gets ho in column 0 and hc in column 1,
                    // and then the whole file is rewritten.
                    foreach (var outerRelItem in outerRel)
                    {
                        for (int i = 0; i < outerRelItem.Count; i++)
                        {
                            outerRelItem[i][0] = ho;
                            outerRelItem[i][1] = hc;
                        }
                    }
                    DRARODOR.IO.StreamWriter.Open(path).Write(outerRel.ToString());
                }
                catch (Exception e)
                {
                    // A missing or unparsable outerrel.dat is only traced; the MF.DAT written
                    // above stays in place.
                    Trace.WriteLine(e.StackTrace, e.Message);
                }
            }
            else
            {
                DamWriter damWriter = new DamWriter(Path.Combine(Define.ApplicationData, oData.FileCode + "MF.DAM"), data.Start, end);
                damWriter.DataSet = dataSource;
                damWriter.Write();
            }
        }

        private void RainFallAccept(DataTable table)
        {
            foreach (DataRow dataRow in table.Rows)
            {
                for (int i = 1; i < table.Columns.Count; i++)
                {
                    dataRow[i] = Convert.ToDouble(dataRow[i]) * initData.RandValue;
                }
            }
        }

        private void MessageAccept(double randValue)
        {
            string targetFilename = Path.Combine(Define.ApplicationData, "message.txt");
            // Read in the system default code page and split on CRLF only, so a file with bare LF
            // breaks is treated as one line.
            string origin = File.ReadAllText(targetFilename, Encoding.Default);
            string[] originLines = origin.Split(new string[] { "\r\n" }, StringSplitOptions.None);

            // findLocation carries over between lines but is set back to 0 whenever the search in
            // a line ends.
            int findLocation = 0;
            for (int line = 0; line < originLines.Length; line++)
            {
                string currentLine = originLines[line];
                int offset = 0;
                bool isContinue = false;
                while (true)
                {
                    // offset is 0 for the first search in a line; after a match it moves the start
                    // past that match.
                    findLocation = currentLine.IndexOf("mm", findLocation + offset);

                    // One ~ forward 검색.
                    int forNum = 0;
                    int backNum = 0;

                    if (findLocation != -1)
                    {
                        // Walks left from "mm", counting digits into forNum; at the first
                        // non-digit, if that character is '~', the digits in front of it are
                        // counted into backNum. For "10~20mm" this gives forNum 2 and backNum 2.
                        for (int i = 1; i <= findLocation; i++)
                        {
                            if (char.IsDigit(currentLine[findLocation - i]))
                            {
                                forNum++;
                                continue;
                            }
                            else
                            {
                                if (currentLine[findLocation - i] == '~')
                                {
                                    for (int j = i + 1; j <= findLocation; j++)
                                    {
                                        if (char.IsDigit(currentLine[findLocation - j]))
                                        {
                                            backNum++;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                        }

                        // An "mm" with no digit right before it is skipped: offset 1 restarts the
                        // search one character further on.
                        if (forNum == 0)
                        {
                            offset = 1;
                            continue;
                        }
                        // Replaces the digits before "mm" with their scaled value, e.g. "20" at
                        // factor 1.2 becomes "24".
                        int startIndex = findLocation - forNum;
                        string originString = currentLine.Substring(startIndex, forNum);
                        double value = double.Parse(originString);
                        value *= randValue;
                        currentLine = currentLine.Remove(startIndex, forNum);
                        currentLine = currentLine.Insert(startIndex, value.ToString());

                        if (backNum > 0)
                        {
                            // The range's first number lies left of the edited part, so its start
                            // is unchanged: findLocation - forNum - (backNum + 1), which is 5 - 2
                            // - 3 = 0 for "10~20mm", turning it into "12~24mm" at 1.2.
                            startIndex = findLocation - forNum - (backNum + 1);
                            originString = currentLine.Substring(startIndex, backNum);
                            value = double.Parse(originString);
                            value *= randValue;
                            currentLine = currentLine.Remove(startIndex, backNum);
                            currentLine = currentLine.Insert(startIndex, value.ToString());
                        }

                        // The next search starts at findLocation plus the line's total change in
                        // length from the original, plus 1.
                        offset = currentLine.Length - originLines[line].Length + 1;
                        isContinue = true;
                    }
                    else
                    {
                        // Only lines that had at least one replacement are written back into
                        // originLines.
                        if (isContinue)
                        {
                            originLines[line] = currentLine;
                        }
                        findLocation = 0;
                        break;
                    }
                }
            }

            // Rewrites the whole file in the default code page, with each line followed by the
            // platform newline.
            File.WriteAllLines(targetFilename, originLines, Encoding.Default);
        }

        /// <summary>
        /// Setting the connector flags it as a simulator session and puts the ControlForm
        /// assembly's version into the window title.
        /// </summary>
        public BaseProvider Connector
        {
            get
            {
                return base.Connector;
            }
            set
            {
                base.Connector = value;
                Connector.IsSimul = true;
                this.Text = string.Format("홍수분석 시뮬레이터 훈련용 Ver {0}", Assembly.GetAssembly(typeof(ControlForm)).GetName().Version);
            }
        }

        #endregion

        #region 기타 메서드 및 이벤트 핸들러

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. a'b becomes
        /// a''b; null becomes an empty string.
        /// </summary>
        private static string QuoteValue(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Resumes the first saved result whose SENARIONO equals seqNo, which is the newest one
        /// given ListQuery's PTIME ordering, and returns true; returns false if none matches.
        /// </summary>
        private bool GoContinue(DataTable result, string seqNo)
        {
            foreach (DataRow dataRow in result.Rows)
            {
                if (seqNo == dataRow["SENARIONO"].ToString())
                {
                    ContinueSimul(dataRow);
                    return true;
                }
            }
            return false;
        }

        private void ShowScaleForm(InitData data)
        {
            // The picker is set to a new value built from its own date before the run and again
            // after it. The scale form then gets the river and connector in slots 0 and 1 and is
            // shown without blocking.
            DateTime current = timePicker_Current.SimpleDateTime.Date;
            timePicker_Current.SimpleDateTime = new SimpleDateTime(current);
            ServiceRun();
            timePicker_Current.SimpleDateTime = new SimpleDateTime(current);

            scaleForm[0] = RiverSet.CurrentRiver;
            scaleForm[1] = Connector;

            scaleForm.Initialize(data);
            scaleForm.Show();
        }

        private void ContinueSimul(DataRow result)
        {
            string ptime = string.Empty;
            ptime = result["PTIME"].ToString();
            // PTIME must be exactly 12 digits from year down to minute; any other form makes
            // ParseExact throw.
            SimpleDateTime time = new SimpleDateTime(DateTime.ParseExact(ptime, "yyyyMMddHHmm", null));

            Trace.Write("ContinueSimul() FileDownLoad result.bin " + Define.ApplicationData);
            // Downloads the saved result archive and unpacks it into the workspace, which supplies
            // the MF_.OPT that ReadContinueDamOptFile reads below.
            Connector.SenarioResultFileDownLoad(result["SEQNO"].ToString(), Path.Combine(Define.ApplicationData, "result.bin"));
            ZipWrapper.Extract(Path.Combine(Define.ApplicationData, "result.bin"), Define.ApplicationData);

            InitData data = new InitData();
            data.SEQNO = result["SENARIONO"].ToString();

            // Rows[0] throws if the scenario does not exist or its real start is still later than
            // the database time.
            result = Connector.SingleSelectQuery(
                string.Format("select HYDCD, DAMCD, STARTDT, TOTHR, RATIO, SEQNO, RSTARTDT from {0} where SEQNO = '{1}' and RSTARTDT <= to_char(sysdate, 'yyyyMMddHH24mi')",
                "DUBIMTBINFL", QuoteValue(data.SEQNO)), "시나리오 목록").Rows[0];

            BasinSPECReader basin = new BasinSPECReader(@"C:\COSFIM\GUI\basin.spec");
            DamSPECReader dam = new DamSPECReader(@"C:\COSFIM\GUI\dam.spec");

            data.WaterSystemName = SimulListForm.GetWaterSystemName(basin, result["HYDCD"].ToString());
            // Matching basin and dam codes mark the scenario as river-wide, and the dam name is
            // set to "하류".
            if (result["HYDCD"].ToString() != result["DAMCD"].ToString())
            {
                data.DamName = SimulListForm.GetDamName(dam, result["DAMCD"].ToString());
            }
            else
            {
                data.DamName = "하류";
            }

            River river = RiverSet.GetRiver(data.WaterSystemName);
            BaseOptionData instantData = river.GetData(data.DamName);
            // Loads the dam's saved operation options before InitializeData makes that dam
            // current.
            ReadContinueDamOptFile(instantData);

            data.RealStart = SimpleDateTime.Parse(result["RSTARTDT"].ToString());
            data.Start = SimpleDateTime.Parse(result["STARTDT"].ToString());
            data.TotalHour = Convert.ToInt32(result["TOTHR"]);
            data.Ratio = Convert.ToDouble(result["RATIO"]);
            // Hours of simulated time that are still outstanding; see GetInterval.
            int hour = GetInterval(data.RealStart.Date, data.Start.Date, time.Date, data.Ratio);

            // A negative backlog, or one past the scenario's length, falls back to the scenario
            // list.
            if (hour < 0 || hour > data.TotalHour)
            {
                ShowSimulListForm();
                return;
            }

            // Current is the saved time plus the outstanding hours, with minutes cleared.
            data.Current = new SimpleDateTime(time.Date.AddHours(hour));
            data.Current.Minute = 0;

            InitializeData(data);

            if (hour >= 0)
            {
                // Replay starts one hour before the saved time, with its minutes removed, e.g.
                // saved 13:30 replays from 12:00.
                DateTime hourBefore = time.Date;
                hourBefore = hourBefore.AddHours(-1);
                RestoreSimul(new SimpleDateTime(hourBefore.AddMinutes(-time.Date.Minute)), hour);
            }

            ShowScaleForm(data);
        }

        private void ReadContinueDamOptFile(BaseOptionData data)
        {
            // Copies the downloaded <FileCode>MF_.OPT over the working MF.OPT, parses it into a
            // clone and copies the clone's values into the dam data. The time and forecasting read
            // from data before parsing are written back to data.Parent in finally. A failing parse
            // leaves data unchanged, while a missing source makes File.Copy throw before the try.
            string source = Path.Combine(Define.ApplicationData, data.FileCode + "MF_.OPT");
            string dest = Path.Combine(@"C:\COSFIM\WRKSPACE\", data.FileCode + "MF.OPT");

            Trace.Write("[Simulator.core\\Forms\\SimulForm.cs] ReadContinueDamOptFile() Source : " + source);
            Trace.Write("[Simulator.core\\Forms\\SimulForm.cs] ReadContinueDamOptFile() Dest : " + dest);

            File.Copy(source, dest, true);

            IParseable parseData = data.Clone();
            SimpleDateTime saveDateTime = new SimpleDateTime(data.CurrentTime);
            Forecasting savedForecasting = data.Forecasting;

            try
            {
                Trace.Write("[Simulator.core\\Forms\\SimulForm.cs] ReadContinueDamOptFile() parseData.Parse().ReadLines() : " + dest);
                parseData.Parse(DRARODOR.IO.StreamReader.Open(dest).ReadLines());
                data.CopyTo(parseData as BaseOptionData);
            }
            catch
            { }
            finally
            {
                data.Parent.CurrentTime = saveDateTime;
                data.Parent.Forecasting = savedForecasting;
            }
        }

        /// <summary>
        /// Backlog in simulated hours. The simulated hours already covered (simulOut - simulStart)
        /// are turned into real hours by dividing by ratio and added to realStart, and the server
        /// time elapsed since that point, times ratio, is the result. Example: realStart 09:00,
        /// ratio 2, 4 simulated hours covered gives 11:00; at a server time of 12:00 the result is
        /// 1 x 2 = 2.
        /// </summary>
        private int GetInterval(DateTime realStart, DateTime simulStart, DateTime simulOut, double ratio)
        {
            TimeSpan ts = simulOut - simulStart;
            int hour = (int)ts.TotalHours;

            return (int)((Connector.GetCurrentDateTime() - realStart.AddHours(hour / ratio)).TotalHours * ratio);
        }

        private int GetInterval(string seqNo, double ratio)
        {
            // Real hours since the scenario's real start, taken from the server clock, times ratio
            // and truncated; returns 0 when no row matches, either because the SEQNO is unknown or
            // because the real start has not been reached.
            DataTable result = Connector.SingleSelectQuery(
                string.Format("select RSTARTDT from {0} where SEQNO = '{1}' and RSTARTDT <= to_char(sysdate, 'yyyyMMddHH24mi')",
                "DUBIMTBINFL", QuoteValue(seqNo)), "RSTARTDT");

            if (result.Rows.Count > 0)
            {
                DateTime realStart = SimpleDateTime.Parse(result.Rows[0][0].ToString()).Date;
                return (int)(((Connector.GetCurrentDateTime() - realStart)).TotalHours * ratio);
            }
            return 0;
        }

        private void RestoreSimul(SimpleDateTime time, int delayHour)
        {
            // Default progress title for recovery after an abnormal shutdown.
            RestoreSimul(time, delayHour, "비정상 종료로 인한");
        }

        private void RestoreSimul(SimpleDateTime time, int delayHour, string message)
        {
            ProgressForm progress = new ProgressForm();
            progress.Maximum = 1000;
            progress.Text = message + " 수문자료 복구중!";

            // Replays hours 0 to delayHour inclusive from time; for each hour it sets the picker,
            // pulls linked-dam decisions and runs the model.
            for (int hour = 0; hour < delayHour + 1; hour++)
            {
                timePicker_Current.SimpleDateTime = new SimpleDateTime(time.Date.AddHours(hour));
                ProcessConnectionDam();
                ServiceRun();
                int process = 0;
                if (delayHour != 0)
                {
                    // Progress per hour is 1000/delayHour in integer steps, e.g. delayHour 3 gives
                    // 333 and the values 1, 334, 667, 1000; delayHour 0 shows 1.
                    process = 1000 / delayHour;
                }
                progress.Value = (process * (hour)) + 1;
                if (hour == 0)
                {
                    // The progress window is opened only on the first pass.
                    progress.ShowDialog();
                }
                Application.DoEvents();
            }

            // Real time moved on during the replay, so the backlog is measured again and replayed
            // recursively until none remains; this needs initData, which both callers set via
            // InitializeData first.
            delayHour = GetInterval(initData.RealStart.Date, initData.Start.Date, timePicker_Current.SimpleDateTime.Date, initData.Ratio);
            if (delayHour > 0)
            {
                RestoreSimul(timePicker_Current.SimpleDateTime, delayHour, message);
            }

            progress.Value = 1000;
            progress.Text = message + " 수문자료 복구완료!";
            progress.Dispose();
        }

        private DataTable ListQuery()
        {
            // All saved results of the logged-in user, newest PTIME first; Login and GoContinue
            // rely on this order.
            DataTable result = Connector.SingleSelectQuery(
                string.Format("select SEQNO, PTIME, SENARIONO from DUBIMTRBINFL where USRID = '{0}' order by PTIME desc",
                QuoteValue(Connector.ID)), "result");
            return result;
        }

        private int ListCountQuery()
        {
            try
            {
                // Counts the same rows; any query error is reported as 0.
                DataTable result = Connector.SingleSelectQuery(
                    string.Format("select Count(*) from DUBIMTRBINFL where USRID = '{0}' order by PTIME desc",
                    QuoteValue(Connector.ID)), "result");
                return Convert.ToInt32(result.Rows[0][0]); 
            }
            catch
            {
                return 0;
            }
        }
        private void SaveTest()
        {
            // MDB training sessions never upload.
            if (Connector is MDBProvider)
            {
                return;
            }

            Trace.Write("[Simulator.Core\\Forms\\SimulForm.cs] SaveTest()");
            try
            {
                // Only files that exist are collected, because AddFile skips missing paths.
                string RZipFile = Path.Combine(Define.ApplicationData, "result.bin");

                List<string> fileList = new List<string>();
                AddFile(fileList, Path.Combine(Define.ApplicationData, "NDAM.OPT"));
                AddFile(fileList, Path.Combine(Define.ApplicationData, "message.txt"));
                AddFile(fileList, Path.Combine(Define.ApplicationData, "outerrel.dat"));
                BaseOptionData current = RiverSet.CurrentRiver.CurrentData;

                // For a dam group, each dam contributes its user options, written data file,
                // working MF.OPT, MF.DAT and MF.PAR, plus MF.DAM for HOptionData; a single dam
                // adds the same set without MF.DAM.
                if (multiDamList != null)
                {
                    foreach (string item in multiDamList)
                    {
                        BaseOptionData data = RiverSet.CurrentRiver.GetData(item);
                        AddUserOptFile(fileList, data);
                        ModelService.ResultManager.WriteDataFile(data);
                        AddFile(fileList, Path.Combine(Define.ApplicationData + "\\WRKSPACE", data.FileCode + "MF.OPT"));
                        AddFile(fileList, Path.Combine(Define.ApplicationData, data.FileCode + "MF.DAT"));
                        AddFile(fileList, Path.Combine(Define.ApplicationData, data.FileCode + "MF.PAR"));
                        if (data is HOptionData)
                        {
                            AddFile(fileList, Path.Combine(Define.ApplicationData, data.FileCode + "MF.DAM"));
                        }
                    }
                }
                else
                {
                    AddUserOptFile(fileList, current);
                    ModelService.ResultManager.WriteDataFile(current);
                    AddFile(fileList, Path.Combine(Define.ApplicationData + "\\WRKSPACE", current.FileCode + "MF.OPT"));
                    AddFile(fileList, Path.Combine(Define.ApplicationData, current.FileCode + "MF.DAT"));
                    AddFile(fileList, Path.Combine(Define.ApplicationData, current.FileCode + "MF.PAR"));
                }

                for (int i = 0; i < fileList.Count; i++)
                {
                    Trace.Write("[Simulator.core\\Forms\\SimulForm.cs] SaveTest() FileList : " + fileList[i]);
                }
                if (ZipWrapper.Compress(fileList.ToArray(), RZipFile))
                {
                    Trace.Write("[Simulator.core\\Forms\\SimulForm.cs] SaveTest() Compress() : " + RZipFile);
                    // Uploads under the scenario SEQNO. Downstream scenarios are keyed by the
                    // river code padded right with zeros to 7 characters (12 becomes 1200000) and
                    // others by the current dam's DB code; the upload is stamped with the scale
                    // form's current date.
                    Connector.SenarioResultFileUpLoad(RZipFile, initData.SEQNO, initData.IsDownStream() ?
                        RiverSet.CurrentRiver.Code.ToString().PadRight(7, '0'): current.DBCode.ToString(),
                        scaleForm.CurrentDate);
                }
                else
                {
                    // A failed compression becomes an IOException so that the catch below reports
                    // it.
                    throw new System.IO.IOException("결과 파일을 압축하지 못했습니다.");
                }
            }
            catch (Exception e)
            {
                // Failures are traced and shown to the user instead of thrown, so closing the
                // training continues after a failed upload.
                TraceWriter(e);
                Util.InfoMessage("의사결정 결과를 서버에 저장하지 못했습니다.\n" + e.Message);
            }
        }

        private void AddUserOptFile(List<string> fileList, BaseOptionData current)
        {
            // Copies the working MF.OPT into the application-data folder as MF_.OPT, the name that
            // ContinueSimul and ReadConnectionDamOptFile read back. If the working file is
            // missing, an MF_.OPT already there is still added.
            string source = Path.Combine(@"C:\COSFIM\WRKSPACE\", current.FileCode + "MF.OPT");
            string dest = Path.Combine(Define.ApplicationData, current.FileCode + "MF_.OPT");

            if (File.Exists(source))
            {
                Trace.Write("[Simulator.core\\Forms\\SimulForm.cs] AddUserOptFile() COPY Source : " + source);
                Trace.Write("[Simulator.core\\Forms\\SimulForm.cs] AddUserOptFile() COPY Dest : " + dest);
                File.Copy(source, dest, true);
            }
            AddFile(fileList, dest);
        }

        private void AddFile(List<string> fileList, string filePath)
        {
            // Adds the path only when the file exists.
            if (File.Exists(filePath))
            {
                fileList.Add(filePath);
            }
        }

        private void ServiceRun()
        {
            // Locking on service keeps runs from ticks and restores apart; service must exist,
            // since locking on null throws.
            lock (service)
            {
                // Single dam: one run. Downstream group: one downstream run. Dam group: each
                // member is made current and run in turn.
                if (multiDamList == null)
                {
                    service.Run();
                }
                else if (initData.IsDownStream())
                {
                    service.RunDownStream();
                }
                else
                {
                    // The previous current dam is put back in finally even if a run throws, and
                    // run errors are only traced.
                    BaseOptionData old = RiverSet.CurrentRiver.CurrentData;
                    try
                    {
                        foreach (string itemDam in multiDamList)
                        {
                            RiverSet.CurrentRiver.CurrentData = RiverSet.CurrentRiver.GetData(itemDam);
                            service.Run();
                        }
                    }
                    catch (Exception e)
                    {
                        TraceWriter(e);
                    }
                    finally
                    {
                        RiverSet.CurrentRiver.CurrentData = old;
                    }
                }
            }
        }

        private void GetMultiDam(string name)
        {
            if (!initData.IsDownStream())
            {
                // Not downstream: the dam's regulation list from DAM.SPEC forms the group, with
                // the dam itself appended last; with an empty list, multiDamList is left
                // unchanged.
                DamSPECReader reader = new DamSPECReader(@"C:\COSFIM\GUI\DAM.SPEC");
                DamSPECData data = reader[name];
                if (data.RegulationList.Count > 0)
                {
                    // The list object from the spec data is used as it is, and the dam name is
                    // appended to it.
                    multiDamList = data.RegulationList;
                    multiDamList.Add(name);
                    comboBox_DamName.Items.Clear();
                    // Each entry is selected in turn and DownLoadBLCFile is called for it; the dam
                    // itself ends up selected.
                    foreach (string item in multiDamList)
                    {
                        comboBox_DamName.Items.Add(item, RiverSet.CurrentRiver.GetData(item).WaterSystemCode);
                        comboBox_DamName.SelectedIndex = comboBox_DamName.Items.Count - 1;
                        DownLoadBLCFile();
                    }
                    comboBox_DamName.Enabled = true;
                }
            }
            else
            {
                // Downstream: the connected dams form the group. "하류" is shown first in the combo
                // box but appended last to the list, keeping the rule that the last entry is the
                // deciding dam.
                multiDamList = new List<string>();

                foreach (OptionData item in RiverSet[initData.WaterSystemName].GetConnectionDamArray())
                {
                    multiDamList.Add(item.Name);
                }

                comboBox_DamName.Items.Clear();
                comboBox_DamName.Items.Add("하류", RiverSet.CurrentRiver.GetData("하류").WaterSystemCode);
                foreach (string item in multiDamList)
                {
                    comboBox_DamName.Items.Add(item, RiverSet.CurrentRiver.GetData(item).WaterSystemCode);
                    comboBox_DamName.SelectedIndex = comboBox_DamName.Items.Count - 1;
                    DownLoadBLCFile();
                }
                multiDamList.Add("하류");
                RiverSet.CurrentRiver.ReLoad();
                comboBox_DamName.SelectedIndex = 0;
                comboBox_DamName.Enabled = true;
            }

            if (multiDamList != null)
            {
                // One progress slot per group member; ProcessConnectionDam never uses the last
                // slot.
                progressTimes = new string[multiDamList.Count];
            }
        }

        private void scaleForm_TickStart(object sender, SimpleDateTimeArgs e)
        {
            // Toolbar button 7 stays disabled from TickStart until TickEnd.
            toolBar.Buttons[7].Enabled = false;
            Application.DoEvents();
        }

        private void scaleForm_Tick(object sender, SimpleDateTimeArgs e)
        {
            // The work runs on the UI thread through Invoke, so the new thread only waits for it;
            // nothing happens if the form's control is not created.
            Thread thread = new Thread(new ThreadStart(delegate()
            {
                if (Created)
                {
                    Invoke((MethodInvoker)(() =>
                    {
                        lock (this)
                        {
                            // Sets the tick's time, pulls linked-dam decisions for server
                            // sessions, then runs the model.
                            timePicker_Current.SimpleDateTime = e.Time;
                            if (!(Connector is MDBProvider))
                            {
                                ProcessConnectionDam();
                            }

                            ServiceRun();
                        }
                    }));
                }
            }));
            // Lowest-priority background thread, so it does not keep the process alive on exit.
            thread.Priority = ThreadPriority.Lowest;
            thread.IsBackground = true;
            thread.Start();
        }

        private void scaleForm_TickEnd(object sender, SimpleDateTimeArgs e)
        {
            toolBar.Buttons[7].Enabled = true;
            Application.DoEvents();
        }

        /// <summary>
        /// 시간간격마다 댐간 연계 처리를 수행하는 메서드.
        /// </summary>
        private void ProcessConnectionDam() 
        {
            string sql = null;
            string key = null;
            BaseOptionData instantData = null;
            try
            {
                // Single-dam sessions have no linked dams to poll.
                if (multiDamList == null)
                {
                    return;
                }

                // Every member except the last, the user's own dam, is polled.
                for (int i = 0; i < multiDamList.Count - 1; i++)
                {
                    key = multiDamList[i];
                    instantData = RiverSet.CurrentRiver.GetData(key);

                    Trace.WriteLine(RiverSet.CurrentRiver.CurrentTime.ToString());

                    // The first poll takes every result for this dam registered since the real
                    // start; later polls take only those with a PTIME after the last one applied.
                    if (progressTimes[i] == null)
                    {
                        sql = string.Format("select SEQNO, SENARIONO, PTIME, USRID from DUBIMTRBINFL where DAMCD = {0} and REGDT >= '{1}' order by REGDT",
                            instantData.DBCode, QuoteValue(initData.RealStart));
                    }
                    else
                    {
                        sql = string.Format("select SEQNO, SENARIONO, PTIME, USRID from DUBIMTRBINFL where DAMCD = {0} and REGDT >= '{1}' and PTIME > '{2}' order by REGDT",
                                        instantData.DBCode, QuoteValue(initData.RealStart), QuoteValue(progressTimes[i]));
                    }

                    DataTable result = Connector.SingleSelectQuery(sql, "newTable");
                    Trace.WriteLine(sql);

                    // Row from the scenario's key user that is taken as the newest; null means
                    // there is nothing new to apply.
                    DataRow decideInfo = GetDecideInfoAdmin(result);
                    if (decideInfo != null)
                    {
                        string seqno = decideInfo["SEQNO"].ToString();
                        // Downloads that result and unpacks it into the temp folder, where this
                        // dam's MF.DAT and MF_.OPT are taken from.
                        string tempPath = Path.Combine(Define.ApplicationData, "temp.zip");
                        Connector.SenarioResultFileDownLoad(seqno, tempPath);
                        ZipWrapper.Extract(tempPath, Define.ApplicationDataTemp);
                        
                        // Finds the current user's own saved results for this river (river code
                        // followed by five zeros) whose scenario starts at the river's start time.
                        string authSql = string.Format(@"select b.USRNM, c.HISTORY, a.DAMCD, a.REGDT, a.PTIME, a.SEQNO 
                                    from 
                                    DUBIMTRBINFL a, DUBUSRIF b, DUBIMTBINFL c 
                                    where 
                                    a.USRID = b.USRID and 
                                    a.USRID = '{0}' and
                                    a.DAMCD = '{1}' and
                                    a.SENARIONO = c.SEQNO and
                                    c.STARTDT = '{2}'
                                    order by a.REGDT desc", QuoteValue(Connector.ID), RiverSet.CurrentRiver.Code + "00000", 
                                                            RiverSet.CurrentRiver.StartTime.ToString("yyyyMMddHHmm"));

                        DataTable authResult = Connector.SingleSelectQuery(authSql, "newTable2");

                        // On the first poll, existing saved results of the user keep the local
                        // MF.DAT; otherwise the downloaded MF.DAT replaces it.
                        if (progressTimes[i] == null && authResult.Rows.Count > 0)
                        {
                            Trace.Write("temp.zip Download [NO]");
                        }
                        else
                        {
                            File.Delete(string.Format("{0}\\{1}MF.DAT", Define.ApplicationData, instantData.FileCode));
                            File.Copy(string.Format("{0}\\{1}MF.DAT", Define.ApplicationDataTemp, instantData.FileCode),
                                      string.Format("{0}\\{1}MF.DAT", Define.ApplicationData, instantData.FileCode), true);
                        }
                        // Records PTIME so that the next poll only fetches newer decisions, then
                        // loads the dam's options from the download.
                        progressTimes[i] = decideInfo["PTIME"].ToString();
                        ReadConnectionDamOptFile(instantData);
                        Application.DoEvents();
                    }
                }
                RefreshChildForms();
                Application.DoEvents();
            }
            catch (Exception e)
            {
                // Any failure is wrapped in SimulException and rethrown to the caller.
                throw new SimulException("댐간 연계 처리를 하는 도중 예외가 발생 했습니다.", e);
            }
        }

        private string GetAdminKeyID(DataTable table)
        {
            try
            {
                // Reads the KEYID of the scenario named by the first row's SENARIONO; returns an
                // empty string when the table is empty or no scenario row is found.
                if (table.Rows.Count > 0)
                {
                    DataTable result = Connector.SingleSelectQuery(string.Format("select KEYID from {0} where SEQNO = {1}",
                        "DUBIMTBINFL", table.Rows[0]["SENARIONO"]), "newTable");

                    if (result.Rows.Count > 0)
                    {
                        return result.Rows[0]["KEYID"].ToString();
                    }
                }
                return "";
            }
            catch (Exception e)
            {
                throw new SimulException("대표자 ID를 가져오는중 예외가 발생 했습니다.", e);
            }
        }

        private DataRow GetDecideInfoAdmin(DataTable table)
        {
            try
            {
                // Among the rows whose USRID equals the key ID, the last match is returned, which
                // the REGDT ordering of the queries makes the newest.
                string keyid = GetAdminKeyID(table);
                if (keyid != "")
                {
                    DataRow[] rows = table.Select(string.Format("USRID = '{0}'", QuoteValue(keyid)));
                    if (rows != null && rows.Length > 0)
                    {
                        return rows[rows.Length - 1];
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                throw new SimulException("의사결정 정보를 가져오는중 예외가 발생 했습니다.", e);
            }
        }

        private void ReadConnectionDamOptFile(BaseOptionData data)
        {
            string source = Path.Combine(Define.ApplicationDataTemp, data.FileCode + "MF_.OPT");
            string optTempDest = Path.Combine(Define.ApplicationDataTemp, data.FileCode + "MF.OPT");
            string optWorkDest = Path.Combine(@"C:\COSFIM\WRKSPACE\", data.FileCode + "MF.OPT");

            Trace.Write("[Simulator.core\\Forms\\SimulForm.cs] ReadConnectionDamOptFile() COPY Source : " + source);
            Trace.Write("[Simulator.core\\Forms\\SimulForm.cs] ReadConnectionDamOptFile() COPY Dest : " + optWorkDest);
            // The downloaded MF_.OPT becomes the linked dam's working MF.OPT; a missing file makes
            // File.Copy throw outside every try block.
            File.Copy(source, optWorkDest, true);

            IParseable parseData = data.Clone();
            SimpleDateTime saveDateTime = new SimpleDateTime(data.CurrentTime);
            Forecasting savedForecasting = data.Forecasting;

            try
            {
                Trace.Write("[Simulator.core\\Forms\\SimulForm.cs] ReadConnectionDamOptFile() parseData.Parse.ReadLines() : " + optWorkDest);
                // First stage: parse the working file into a clone and copy its values into the
                // dam data; on failure, data is left unchanged.
                parseData.Parse(DRARODOR.IO.StreamReader.Open(optWorkDest).ReadLines());
                data.CopyTo(parseData as BaseOptionData);
            }
            catch
            { }
            finally
            {
                try
                {
                    // Second stage, run even if the first fails: parses the archive's MF.OPT and
                    // writes its OuterrelData into this dam's slot, data.Index, of outerrel.dat.
                    // For data that is not OptionData the cast throws and the empty catch skips
                    // the step.
                    parseData = data.Clone();
                    parseData.Parse(DRARODOR.IO.StreamReader.Open(optTempDest).ReadLines());
                    Trace.Write("[Simulator.core\\Forms\\SimulForm.cs] ReadConnectionDamOptFile() parseData.Parse.ReadLines() : " + optTempDest);
                    string path = Path.Combine(Define.ApplicationData, "outerrel.dat");
                    var outerrel = RiverSet.CurrentRiver.Outerrel.Clone();
                    outerrel.Parse(DRARODOR.IO.StreamReader.Open(path).ReadLines());
                    outerrel[data.Index] = ((OptionData)parseData).OuterrelData;
                    DRARODOR.IO.StreamWriter.Open(path).Write(outerrel.ToString());
                }
                catch
                { }
                finally
                {
                    // Third stage: makes this dam current and moves the river clock one hour
                    // forward. If the time saved before parsing is still later than data's current
                    // time, the period data set is cleared and the model reruns for this dam; the
                    // previous current dam is restored in finally.
                    BaseOptionData old = RiverSet.CurrentRiver.CurrentData;
                    try
                    {
                        RiverSet.CurrentRiver.CurrentData = data;

                        data.Parent.CurrentTime = new SimpleDateTime(data.Parent.CurrentTime.Date.AddHours(1));

                        if (saveDateTime.Date > data.CurrentTime.Date)
                        {
                            data.Period.DataSet = null;
                            service.Run();
                        }
                    }
                    catch (Exception e)
                    {
                        TraceWriter(e);
                    }
                    finally
                    {
                        RiverSet.CurrentRiver.CurrentData = old;
                    }

                    // The clock and forecasting go back to their pre-parse values whatever
                    // happened above.
                    data.Parent.CurrentTime = saveDateTime;
                    data.Parent.Forecasting = savedForecasting;
                }
            }
        }

        private void scaleForm_DS(object sender, EventArgs e)
        {
            // For server sessions with a dam group, decisions are taken only while the group's
            // last dam, the user's own, is current; otherwise the request is ignored.
            if (!(Connector is MDBProvider) && multiDamList != null && multiDamList[multiDamList.Count - 1] != RiverSet.CurrentRiver.CurrentData.Name)
            {
                return;
            }

            // Keeps asking until the user declines or a decision completes; while DSEnabled is
            // false the user is told to retry and asked again.
            while (true)
            {
                if (Util.YesNoMessage("의사결정을 하시겠습니까?") == DialogResult.Yes)
                {
                    if (scaleForm.DSEnabled)
                    {
                        // Order: PreRun, outerrel update, model run (grouped through ServiceRun
                        // for server sessions, a single run for MDB), write the current dam's data
                        // file, then upload.
                        PreRun();
                        service.UpDateOuterrel();
                        if (!(Connector is MDBProvider))
                        {
                            ServiceRun();
                        }
                        else
                        {
                            service.Run();
                        }
                        ModelService.ResultManager.WriteDataFile(RiverSet.CurrentRiver.CurrentData);
                        SaveTest();
                        Util.InfoMessage("의사결정이 완료 되었습니다.");
                        break;
                    }
                    else
                    {
                        Util.InfoMessage("백그라운드에서 서비스가 수행 중 입니다.\n잠시 후에 다시 시도 해주십시오.");
                    }
                }
                else
                {
                    break;
                }
            }
        }

        private void scaleForm_Disposed(object sender, EventArgs e)
        {
            if (!(Connector is MDBProvider))
            {
                if (multiDamList != null)
                {
                    // Server sessions make the group's deciding dam current, then run and upload
                    // the final state.
                    RiverSet.CurrentRiver.CurrentData = RiverSet.CurrentRiver.GetData(multiDamList[multiDamList.Count - 1]);
                }
                PreRun();
                SaveTest();

                Application.DoEvents();
            }
            else if (!initData.IsDownStream())
            {
                // MDB sessions that are not downstream run and show the results locally; MDB
                // downstream sessions skip both.
                InternalRun();
                ShowResult();
            }
            Util.InfoMessage("훈련이 종료 되었습니다.");
            // Closing the scale form ends the training and disposes this form.
            this.Dispose();
        }

        private void PreRun()
        {
            // Same dam selection as ServiceRun, but calls InternalRun.
            if (multiDamList == null)
            {
                InternalRun();
            }
            else if (initData.IsDownStream())
            {
                if (!(Connector is MDBProvider))
                {
                    // Downstream server sessions run with NData's mode forced to Instant;
                    // afterwards NData's mode is set to the value read from
                    // RiverSet.CurrentRiver.Mode.
                    ImitationMode oldstate = RiverSet.CurrentRiver.Mode;
                    try
                    {
                        RiverSet.NData.Mode = ImitationMode.Instant;
                        InternalRun();
                    }
                    finally
                    {
                        RiverSet.NData.Mode = oldstate;
                    }
                }
                else
                {
                    InternalRun();
                }
            }
            else
            {
                // 다중 댐일 경우.
                BaseOptionData old = RiverSet.CurrentRiver.CurrentData;
                try
                {
                    // Each group member is made current and run in turn; the previous current dam
                    // is restored even if a run throws.
                    foreach (string itemDam in multiDamList)
                    {
                        RiverSet.CurrentRiver.CurrentData = RiverSet.CurrentRiver.GetData(itemDam);
                        InternalRun();
                    }
                }
                finally
                {
                    RiverSet.CurrentRiver.CurrentData = old;
                }
            }
        }

        #endregion

        #region Override

        protected override void OnSearch()
        {
            // Shows the data form, then passes it the river and connector in slots 0 and 1.
            FormManager.ShowForm<SimulDataForm>();
            FormManager.GetForm<SimulDataForm>()[0] = RiverSet.CurrentRiver;
            FormManager.GetForm<SimulDataForm>()[1] = Connector;
        }

        protected override COSFIM.Process.Process CreateProcess()
        {
            // The process works in the fixed folder C:\COSFIM\WRKSPACE.
            return new SimulProcess(@"C:\COSFIM\WRKSPACE\", RiverSet, Connector);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The base handler runs first, and the confirmation can still cancel the close
            // afterwards.
            base.OnClosing(e);
            if (DialogResult.No == Util.YesNoMessage("훈련중 입니다.\n종료 하시겠습니까?"))
            {
                e.Cancel = true;
            }
        }

        protected override void OnChildFormClosed()
        {
            // Clears the scale form's description window whenever a child form closes.
            this.scaleForm.ClearDescForm();
        }

        protected override void OnInfo()
        {
            AboutForm.DoModal("시뮬 Read Me.txt");
        }

        protected override string ManualName
        {
            get { return "simulator"; }
        }

        protected override VersionType ManualVersionType
        {
            get { return VersionType.Simulator; }
        }
        #endregion

        internal void InitializeData(InitData data)
        {
            // Stored first, because GetMultiDam and every later run read initData.
            initData = data;
            RiverSet.CurrentRiver = RiverSet[data.WaterSystemName];

            DataBinding();

            RiverSet.CurrentRiver.CurrentData = RiverSet.CurrentRiver.GetData(data.DamName);
            RiverSet.CurrentRiver.TotalHour = data.TotalHour;
            timePicker_Start.SimpleDateTime = data.Start;
            timePicker_Current.SimpleDateTime = data.Current == null ? data.Start : data.Current;

            // DataBinding is called again once the dam, total hours and times have changed.
            DataBinding();

            comboBox_DamName.Enabled = false;
            // Imitation mode can be chosen only in downstream scenarios; GetMultiDam may turn the
            // dam combo box back on for a group.
            comboBox_ImitationMode.Enabled = data.IsDownStream();
            GetMultiDam(data.DamName);
            DownLoadBLCFile();
            // The model service is created once and reused by any later InitializeData call.
            if (service == null)
            {
                service = new ModelService(RiverSet, Connector);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base form
            // release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Disables every scenario control, so river, dam, interval and times can't be edited;
        /// InitializeData overwrites the initial picker times.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // button_Year
            // 
            this.button_Year.Enabled = false;
            // 
            // numberBox_TotalHour
            // 
            this.numberBox_TotalHour.Enabled = false;
            // 
            // timePicker_Start
            // 
            this.timePicker_Start.Enabled = false;
            this.timePicker_Start.SimpleDateTime = new SimpleDateTime(new DateTime(2008, 1, 11, 20, 0, 0, 0));
            // 
            // timePicker_Current
            // 
            this.timePicker_Current.Enabled = false;
            this.timePicker_Current.SimpleDateTime = new SimpleDateTime(new DateTime(2008, 1, 11, 20, 0, 0, 0));
            // 
            // comboBox_TimeInterval
            // 
            this.comboBox_TimeInterval.Enabled = false;
            // 
            // comboBox_ImitationMode
            // 
            this.comboBox_ImitationMode.Enabled = false;
            // 
            // comboBox_waterSystem
            // 
            this.comboBox_waterSystem.Enabled = false;
            // 
            // comboBox_DamName
            // 
            this.comboBox_DamName.Enabled = false;
            // 
            // SimulForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.ClientSize = new System.Drawing.Size(424, 214);
            this.Name = "SimulForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
