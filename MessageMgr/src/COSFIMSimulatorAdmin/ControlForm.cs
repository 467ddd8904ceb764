/*
 * Administrator window built on the base control form. The constructor logs in first, either from
 * a command-line argument or from a login dialog, and builds the scenario menu only if the form
 * was not disposed by a cancelled login. Menu clicks are routed by item text to child forms shown
 * through FormManager, which receive RiverSet and Connector through their indexers. Running a
 * stored scenario downloads and extracts its archive into the TEMP folder and selects the river.
 * It then works out the regulating dams from DAM.SPEC, copies the scenario's files into WRKSPACE,
 * and runs each dam through PreRun.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace COSFIMSimulatorAdmin
{
    using System.Diagnostics;           // Trace

    using DRARODOR;
    using DRARODOR.Compress;
    using DRARODOR.Data;
    using DRARODOR.Forms;

    using COSFIM.Data;
    using COSFIM.Forms.Sub;             // AboutForm
    using COSFIM.IO.SPEC;
    using COSFIM.Provider;

    using COSFIMSimulator.Forms;        // LoginForm

    using ParameterMgrForm = ParameterMgr.ParameterMgrForm;

    public class ControlForm : COSFIM.ControlForm
    {
        /// <summary>
        /// Filled by GetMultiDam. It stays null for a single dam. Otherwise it holds the regulation
        /// list with the target dam appended last, or only "하류". listForm_Run branches on this
        /// shape.
        /// </summary>
        private List<string> multiDamList = null;
        private IContainer components = null;

        public ControlForm()
            : base(string.Empty)
        {
            InitializeComponent();

            // Login can call Dispose when the dialog is cancelled. The IsDisposed check then skips
            // InitMenu, which reads Connector.Power and would run on a form with no connection.
            Login();
            if (IsDisposed)
                return;

            // 메뉴를 초기화합니다.
            InitMenu();

            // 모든 이벤트가 처리될 수 있도록 합니다.
            Application.DoEvents();
        }

        #region 메뉴 이벤트 핸들러 ...
        private void MenuHandler(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            // The texts here must match the strings added in InitMenu exactly. Any other item
            // text, such as a separator's, falls through and does nothing.
            switch (item.Text)
            {
                case "결과 항목": // .. 7
                    OnResultList();
                    break;
                case "시나리오 관리": // .. 8
                    OnSenarioEdit();
                    break;
                case "수문자료 관리": // .. 8
                    OnDataEdit();
                    break;
                case "유역도 관리": // .. 8
                    OnMapEdit();
                    break;
                case "통합매개변수 관리": // .. 8
                    OnParameterEdit();
                    break;
                case "메시지 관리": // .. 8
                    OnMessageEdit();
                    break;
            }
        }

        private void OnResultList()
        {
            // ShowForm displays the form and GetForm returns that instance. Slot 0 receives the
            // river set and slot 1 the connector.
            FormManager.ShowForm<ListForm>();
            ListForm form = FormManager.GetForm<ListForm>();
            form[0] = this.RiverSet;
            form[1] = this.Connector;
            // The handler is removed before it is added. If GetForm returns the same instance on a
            // later menu click, Run is still subscribed only once.
            form.Run -= new EventHandler<RunEventArgs>(listForm_Run);
            form.Run += new EventHandler<RunEventArgs>(listForm_Run);

            // Pins the list to the top-right of the virtual screen. With a virtual width of 3840
            // and a form width of 400, the form lands at x = 3440, y = 0.
            Rectangle screen = SystemInformation.VirtualScreen;
            form.Location = new Point(screen.Width - form.Width, 0);
        }

        private void OnSenarioEdit()
        {
            FormManager.ShowForm<SenarioForm>();
            SenarioForm form = FormManager.GetForm<SenarioForm>();
            form[0] = this.RiverSet;
            form[1] = this.Connector;
        }

        private void OnDataEdit()
        {
            FormManager.ShowForm<DataEditForm>();
            DataEditForm form = FormManager.GetForm<DataEditForm>();
            form[0] = RiverSet;
        }

        private void OnMapEdit()
        {
            FormManager.ShowForm<MapEditForm>();
        }

        private void OnParameterEdit()
        {
            FormManager.ShowForm<ParameterMgrForm>();
            ParameterMgrForm form = FormManager.GetForm<ParameterMgrForm>();
            form[0] = RiverSet;
        }

        private void OnMessageEdit()
        {
            FormManager.ShowForm<MessageMgr.MessageForm>();
            MessageMgr.MessageForm form = FormManager.GetForm<MessageMgr.MessageForm>();
            form[0] = RiverSet;
            form[1] = this.Connector;
        }

        private void listForm_Run(object sender, RunEventArgs e)
        {
            // Serializes runs, so a second Run event raised while one is executing waits until the
            // first has finished.
            lock (this)
            {
                // 시나리오 파일 다운로드

                #region 대상 하도 데이터 파일 다운로드
                string zipFile = @"C:\COSFIM\GUI\TEMP\add.zip";
                // Extraction must finish before any CopyOptFile call, because those copies read
                // their sources from the same TEMP folder.
                Connector.SenarioResultFileDownLoad(e.SeqNo, zipFile);
                ZipWrapper.Extract(zipFile, @"C:\COSFIM\GUI\TEMP\");
                #endregion

                #region 유역 데이터
                // The river must be selected before DataBinding and GetMultiDam, since both read
                // RiverSet.CurrentRiver.
                RiverSet.CurrentRiver = RiverSet[e.WaterSystemName];
                DataBinding(true);
                #endregion

                GetMultiDam(e.DamName);
                if (multiDamList != null)                     // 다목적댐 기능 추가!
                {
                    // Without "하류", the last entry is the target dam itself, so the loop stops at
                    // Count - 1. For [A, B, T], it copies files for A and B and runs them
                    // internally, then copies T and runs it through Run.
                    if (multiDamList.Contains("하류") == false)
                    {
                        for (int i = 0; i < multiDamList.Count - 1; i++)
                        {
                            // opt 파일 복사 (COSFIM/GUI/TEMP -> COSFIM/WRKSPACE)
                            CopyOptFile(multiDamList[i]);
                            InternalRun(multiDamList[i]);
                        }
                        CopyOptFile(e.DamName);
                        Run(e.DamName);
                    }
                    else
                    {
                        // In the "하류" case every connected dam gets its scenario files copied, but
                        // only the target is run.
                        foreach (BaseOptionData optionData in RiverSet.CurrentRiver.GetConnectionDamArray())
                        {
                            CopyOptFile(optionData.Name);
                        }
                        CopyOptFile(e.DamName);
                        Run(e.DamName);
                    }
                }
                else
                {
                    // opt 파일 복사 (COSFIM/GUI/TEMP -> COSFIM/WRKSPACE)
                    CopyOptFile(e.DamName);
                    Run(e.DamName);
                }
            }
        }

        /// <summary>
        /// Replaces workspace files with the scenario's versions only when each one exists in TEMP.
        /// A missing file leaves the standard workspace file in place. The three copies are
        /// independent and each overwrites its destination.
        /// </summary>
        private void CopyOptFile(string name)
        {
            // Path.Combine with a single argument returns it unchanged.
            string gui = Path.Combine(@"C:\COSFIM\GUI\TEMP\");
            string wrk = Path.Combine(@"C:\COSFIM\WRKSPACE\");
            string fileCode = RiverSet.CurrentRiver.GetData(name).FileCode;

            // The scenario OPT carries an extra underscore. For file code X, XMF_.OPT in TEMP
            // becomes XMF.OPT in WRKSPACE. The DAT and DAM files keep the same name on both sides.
            string src = Path.Combine(gui, fileCode + "MF_.OPT");
            string dest = Path.Combine(wrk, fileCode + "MF.OPT");
            
            // 시나리오에 opt가 있는지 확인한 후 표준 OPT 파일을 바꿔줘라
            if (File.Exists(src))
            {
                Trace.Write(@"[SimulatorAdmin\ControlForm.cs]     CopyOptFile() Source : " + src);
                Trace.Write(@"[SimulatorAdmin\ControlForm.cs]       CopyOptFile() Dest : " + dest);
                File.Copy(src, dest, true);
            }

            // 비예측댐의 DAT 파일은 시나리오에 있는걸 쓴다
            src = Path.Combine(gui, fileCode + "MF.DAT");
            dest = Path.Combine(wrk, fileCode + "MF.DAT");

            if (File.Exists(src))
            {
                Trace.Write(@"[SimulatorAdmin\ControlForm.cs]     CopyOptFile() Source : " + src);
                Trace.Write(@"[SimulatorAdmin\ControlForm.cs]       CopyOptFile() Dest : " + dest);
                File.Copy(src, dest, true);
            }

            // 예측댐의 DAM 파일도 시나리오에 있는걸 쓴다
            src = Path.Combine(gui, fileCode + "MF.DAM");
            dest = Path.Combine(wrk, fileCode + "MF.DAM");

            if (File.Exists(src))
            {
                Trace.Write(@"[SimulatorAdmin\ControlForm.cs]     CopyOptFile() Source : " + src);
                Trace.Write(@"[SimulatorAdmin\ControlForm.cs]       CopyOptFile() Dest : " + dest);
                File.Copy(src, dest, true);
            }
        }

        #endregion

        private void InitMenu()
        {
            // The menu is inserted at position 2 of the inherited menu strip. The management items
            // below are offered only when the connection's power is Master.
            ToolStripMenuItem mnu = new ToolStripMenuItem("시나리오(&S)");
            mnu.Image = Properties.Resources.senario;
            menuStrip.Items.Insert(2, mnu);
            mnu.DropDownItems.Add("결과 항목", Properties.Resources.edit);
            if (base.Connector.Power == Power.Master)
            {
                mnu.DropDownItems.Add("-");
                mnu.DropDownItems.Add("시나리오 관리", Properties.Resources.mgr);
                mnu.DropDownItems.Add("-");
                mnu.DropDownItems.Add("수문자료 관리", Properties.Resources.zoom);
                mnu.DropDownItems.Add("유역도 관리", Properties.Resources.map);
                mnu.DropDownItems.Add("통합매개변수 관리", Properties.Resources.properties);
                mnu.DropDownItems.Add("메시지 관리", Properties.Resources.message);
            }

            // One handler serves every drop-down item, and MenuHandler tells them apart by text.
            foreach (ToolStripItem item in mnu.DropDownItems)
                item.Click += new EventHandler(MenuHandler);
        }

        private void GetMultiDam(string damName)         // 다목적 대상 댐 추리기~~
        {
            // Reset on every call so that a previous dam's list never leaks into this run.
            multiDamList = null;

            if (damName != "하류")
            {
                DamSPECReader reader = new DamSPECReader(Path.Combine(@"C:\COSFIM\GUI\", "DAM.SPEC"));
                DamSPECData data = reader[damName];
                if (data.RegulationList.Count > 0)
                {
                    multiDamList = data.RegulationList;
                    // Appending the target dam puts it last, which the Count - 1 loop in
                    // listForm_Run relies on.
                    multiDamList.Add(damName);
                    comboBox_DamName.Items.Clear();
                    foreach (string dam in multiDamList)
                    {
                        comboBox_DamName.Items.Add(dam, RiverSet.CurrentRiver.GetData(dam).WaterSystemCode);
                        // Setting the selection on each pass leaves the last entry, the target
                        // dam, selected.
                        comboBox_DamName.SelectedIndex = comboBox_DamName.Items.Count - 1;
                    }
                    comboBox_DamName.Enabled = true;
                }
                else // 단일댐일때 해당 댐만 
                {
                    comboBox_DamName.Items.Clear();
                    comboBox_DamName.Items.Add(damName, RiverSet.CurrentRiver.GetData(damName).WaterSystemCode);
                    comboBox_DamName.Enabled = true;
                }
            }
            else // 하류인 경우
            {
                // For "하류", the list holds only "하류". The combo box gets "하류" plus every dam in
                // the river, and the selection ends on the last dam added.
                multiDamList = new List<string>();
                multiDamList.Add("하류"); // 단일댐만 넣어줘

                comboBox_DamName.Items.Clear();
                comboBox_DamName.Items.Add("하류", RiverSet.CurrentRiver.HData.WaterSystemCode); // 컨트롤에 단일댐만 넣어줘
                foreach (OptionData data in RiverSet.CurrentRiver.Data)
                {
                    comboBox_DamName.Items.Add(data.Name, data.WaterSystemCode);
                    comboBox_DamName.SelectedIndex = comboBox_DamName.Items.Count - 1;
                }
            }
        }

        #region 실행 ...
        /// <summary>
        /// Run goes through OnRun, which commits the open data form first. InternalRun calls the
        /// base InternalRun directly after the same preparation.
        /// </summary>
        private void Run(string damName)
        {
            PreRun(damName);
            OnRun();
        }

        private void InternalRun(string damName)
        {
            PreRun(damName);
            base.InternalRun();
        }

        private void PreRun(string damName)
        {
            // The current data is set first because the mode number and the later loading steps
            // read CurrentData.
            RiverSet.CurrentRiver.CurrentData = RiverSet.CurrentRiver.GetData(damName);
            InitPreGraphFormName();
            // A named dam runs in Allocation mode keyed by its water system code. "하류" runs in
            // Generation mode and leaves Number untouched.
            if (damName != "하류")
            {
                RiverSet.NData.Mode = ImitationMode.Allocation;
                RiverSet.NData.Number = RiverSet.CurrentRiver.CurrentData.WaterSystemCode;
            }
            else
            {
                RiverSet.NData.Mode = ImitationMode.Generation;
            }
            // The three steps run in this order: parameters and initial conditions are bound and
            // loaded before the BLC file is downloaded.
            DataBinding();                      // .. 표준 유출모형 매개변수 지정 및 초기조건 설정입력
            CurrentLoadFile();                  // .. 표준 유출모형 매개변수 지정 및 초기조건 설정입력
            DownLoadBLCFile();                  // .. BLC 파일 다운로드 자료
        }
        #endregion

        private void Login()
        {
            LoginForm login = null;
            string[] args = Environment.GetCommandLineArgs();
            // A command-line argument is split on '/', and its first two parts are passed to
            // Login.Do, which returns the connection.
            if (args.Length > 1)
            {
                COSFIM.Login login2 = new COSFIM.Login();
                string[] info = args[1].Split('/');
                // This assignment goes through the hiding Connector property, so the window title
                // is updated too.
                Connector = login2.Do(info[0], info[1]);
            }
            else
            {
                login = new LoginForm();
                login.BackgroundImage = Properties.Resources.login;
                // On cancel the form disposes itself, and the constructor checks IsDisposed
                // afterwards.
                if (login.ShowDialog() == DialogResult.OK)
                {
                    Connector = login.Connector;
                }
                else
                    Dispose();
                // Disposing the login form also closes the progress window it owns.
                login.Dispose();
            }
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(424, 214);
            this.Name = "ControlForm";
            this.Text = "홍수분석 시뮬레이터 관리자용";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Override ...
        protected override COSFIM.Process.Process CreateProcess()
        {
            // Factory used by the base form: the simulation process is bound to the workspace
            // folder, the river set and the connection.
            return new SimulProcess(@"C:\COSFIM\WRKSPACE\", RiverSet, Connector);
        }

        protected override void OnSearch()
        {
            // Shows the data form and passes it the current river in slot 0 and the connection in
            // slot 1.
            FormManager.ShowForm<SimulDataForm>();
            FormManager.GetForm<SimulDataForm>()[0] = RiverSet.CurrentRiver;
            FormManager.GetForm<SimulDataForm>()[1] = Connector;
        }

        protected override void OnRun()
        {
            // Pending edits in the data form, if it is open, are committed before the base run
            // starts.
            SimulDataForm child = FormManager.GetForm<SimulDataForm>();
            if (child != null)
            {
                child.Commit();
            }
            base.OnRun();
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

        /// <summary>
        /// Connector를 조회 / 할당합니다.
        /// </summary>
        public new BaseProvider Connector
        {
            get { return base.Connector; }
            set
            {
                // Besides storing the connection, the setter rewrites the title with the version
                // of the assembly that defines COSFIM.ControlForm, not this assembly's version.
                base.Connector = value;

                Text = string.Format(
                    "홍수분석 시뮬레이터 관리자용 Ver {0}",
                    Assembly.GetAssembly(typeof(COSFIM.ControlForm)).GetName().Version);
            }
        }
    }
}
