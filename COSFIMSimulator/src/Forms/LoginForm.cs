/*
 * Runs the login dialog. Accept shows a progress form and starts Connect on an InternalThread;
 * Connect creates and connects a provider and then runs Login on the UI thread. On success with
 * the mode box checked, the connected provider is kept in server, connector becomes an MDBProvider
 * carrying the same identity, and the chosen local mdb is downloaded and unzipped when it is
 * missing or older than the server's. Local mdb versions live in mdbVersionManager, which is read
 * at construction and written back when the form is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DRARODOR;
using DRARODOR.Forms;
using DRARODOR.Process;
using DRARODOR.Configuration;
using DRARODOR.Compress;

using COSFIM;
using COSFIM.Provider;
using COSFIM.Model;

namespace COSFIMSimulator.Forms {
    public partial class LoginForm : FloatForm {
        #region Fields
        private BaseProvider connector;
        private BaseProvider server;

        private InternalThread inThread;
        private ProgressForm pForm;

        /// <summary>
        /// Maps each VersionType name to the version of the local mdb; filled by InitMDBVersion and
        /// UpDateMDB and saved in Dispose.
        /// </summary>
        private TextConfigManager mdbVersionManager = new TextConfigManager();
        /// <summary>
        /// Set by IsMDBUpDate and read by UpDateMDB, so IsMDBUpDate must run first.
        /// </summary>
        private VersionType mdbType = VersionType.Admin;
        #endregion

        #region Constructor
        public LoginForm() {
            InitializeComponent();

            textBox_ID.Load(".\\", "id.xml");

            PictureBox.Image = ImageList.Images[0];
            // Prefills the ID box from the ID key of a saved login file when that file exists.
            GetLogInInfo();

            InitMDBVersion();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Null until Connect runs; after a mode login it is the MDBProvider, not the server
        /// connection.
        /// </summary>
        public BaseProvider Connector {
            get {
                return connector;
            }
        }
        #endregion

        #region Public Methods
        public new DialogResult ShowDialog() {
            // Declared new, so the animation runs only when called through a LoginForm reference.
            Win32.AnimateWindow(this.Handle, 500, 16);
            return base.ShowDialog();
        }
        #endregion

        #region Private Methods
        private void GetLogInInfo() {
            string fileName = @"C:\COSFIM\GUI\SYSTEMFILE\Login.txt";
            if (File.Exists(fileName)) {
                TextConfigManager config = new TextConfigManager();
                config.Read(fileName);
                textBox_ID.Text = config["ID"];
            }
        }

        private void PictureBox_MouseEnter(object sender, System.EventArgs e) {
            try {
                this.Cursor = Cursors.Hand;
                PictureBox.Image = ImageList.Images[1];
            }
            catch (Exception) { }
        }

        private void PictureBox_MouseLeave(object sender, System.EventArgs e) {
            try {
                this.Cursor = Cursors.Arrow;
                PictureBox.Image = ImageList.Images[0];
            }
            catch (Exception) { }
        }

        private void PictureBox_Click(object sender, System.EventArgs e) {
            // Closes without setting DialogResult; disposing also saves the mdb version file.
            Dispose();
        }

        private void button_Accept_Click(object sender, System.EventArgs e) {
            AcceptLogin();
        }

        private void AcceptLogin() {
            try {
                if (pForm == null)
                    pForm = new ProgressForm();
                pForm.Text = "서버에 연결을 시도 합니다.";
                pForm.ShowDialog();
                pForm.Activate();

                // The worker is created once and reused; later attempts only swap in the method.
                if (inThread == null) {
                    inThread = new InternalThread(Connect);
                }
                else {
                    inThread.Method = Connect;
                }
                inThread.Start();
            }
            catch (Exception ex) {
                MessageBox.Show("다음의 이유로 로그인이 실패 파였습니다." + Environment.NewLine + ex.Message);
            }
        }

        private void Connect() {
            // Serializes attempts so two threads cannot replace connector at the same time.
            lock (this) {
                connector = ProviderFactory.Create(ProviderType.DevexpressIO);
                connector.SetDataSourceIndex(0);

                if (connector.Connect()) {
                    if (InvokeRequired) {
                        // Login reads text boxes and shows dialogs, so it is marshalled onto the
                        // UI thread when called from the worker.
                        Invoke(new MethodInvoker(Login));
                    }
                    else {
                        Login();
                    }
                }
                else {
                    pForm.Text = "서버 연결 실패.";
                    pForm.Value = 0;
                }
            }
        }

        private void Login() {
            string msg = "로그인 실패";
            try {
                // ID and password are trimmed before the check.
                switch (connector.Login(textBox_ID.Text.Trim(), textBox_PWD.Text.Trim())) {
                    case LoginCheck.Failed:
                    // A password-change result is treated as a plain failure.
                    case LoginCheck.ChangePassword:
                        pForm.Text = msg + ".";
                        pForm.Value = 0;
                        break;
                    case LoginCheck.Success:
                        try {
                            // Student accounts are refused and the dialog stays open.
                            if (connector.Power == Power.Student) {
                                MessageBox.Show("준회원은 로그인 할 수 없습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else {
                                if (checkBox_Mode.Checked) {
                                    List<string> list = null;
                                    Power power = connector.Power;
                                    list = connector.PowerList;

                                    string id = connector.ID;

                                    // The connected provider is kept for version queries while the
                                    // local provider takes over the ID, power list and power.
                                    server = connector;
                                    connector = new MDBProvider();
                                    connector.ID = id;
                                    foreach (string item in list) {
                                        connector.PowerList.Add(item);
                                    }
                                    connector.Power = power;

                                    TypeSelectForm form = new TypeSelectForm();
                                    if (form.ShowDialog() == DialogResult.OK) {
                                        string name = form.DBFileName;
                                        // The file name without extension must equal a VersionType
                                        // member name, e.g. Admin.mdb gives VersionType.Admin; any
                                        // other name throws and reaches the catch below.
                                        VersionType type = (VersionType)Enum.Parse(typeof(VersionType), Path.GetFileNameWithoutExtension(name));
                                        if (IsMDBUpDate(type)) {
                                            this.pForm.Text = "mdb 파일을 다운로드 합니다.";
                                            UpDateMDB();
                                        }

                                        (connector as MDBProvider).DBFileName = name;
                                    }
                                    else {
                                        // Cancelling the database choice ends the application.
                                        Application.Exit();
                                    }
                                }
                                connector.Progress -= ProviderProgress;

                                // Setting OK before Close makes ShowDialog return OK, after which
                                // the caller reads Connector.
                                DialogResult = DialogResult.OK;

                                pForm.Owner = this;

                                Close();
                            }
                        }
                        catch (Exception ex) {
                            MessageBox.Show("메인 화면 생성이 실패 했습니다." + Environment.NewLine + ex.Message);
                        }
                        break;
                    case LoginCheck.IDCheckFailed:
                        pForm.Text = msg + " - 아이디가 존재하지 않습니다.";
                        pForm.Value = 0;
                        break;
                    case LoginCheck.PasswordCheckFailed:
                        pForm.Text = msg + " - 암호가 올바르지 않습니다.";
                        pForm.Value = 0;
                        break;
                    case LoginCheck.PermissionDenied:
                        pForm.Text = msg + " - 로그인 권한이 없습니다.";
                        pForm.Value = 0;
                        break;
                }

                // Runs after every result so the login form and progress window are brought back
                // up for another try.
                Activate();

                pForm.BringToFront();
            }
            catch (Exception ex) {
                MessageBox.Show("다음의 이유로 로그인이 실패 했습니다." + Environment.NewLine + ex.Message);
            }
        }

        private void ProviderProgress(object sender, ProgressEventArgs e) {
            if (pForm == null) return;

            pForm.Text = e.Message;
            pForm.Value = e.Percent;
            pForm.BringToFront();

            // Pumps pending messages so the progress text and value repaint during long provider
            // work.
            Application.DoEvents();
        }

        /// <summary>
        /// Update is needed when the mdb file is missing, when the version lookup throws, or when
        /// the stored version is lower. Example: stored 1.0 and server 1.2 gives true.
        /// </summary>
        private bool IsMDBUpDate(VersionType type) {
            mdbType = type;
            string fileName = string.Format(@"C:\COSFIM\GUI\ACCESS\{0}.mdb", type);

            if (!File.Exists(fileName))
                return true;

            string fileVersion = null;
            try {
                fileVersion = mdbVersionManager[type.ToString()];
            }
            catch (Exception) {
                return true;
            }
            // A malformed stored version throws here, and the exception reaches Login's handler.
            Version mdbVersion = new Version(fileVersion);
            Version serverVersion = server.GetVersion(type);

            if ((mdbVersion < serverVersion))
                return true;

            return false;
        }

        private void UpDateMDB() {
            // Re-enters on the UI thread and returns so the work runs only once.
            if (InvokeRequired) {
                Invoke(new MethodInvoker(UpDateMDB));
                return;
            }

            // Example: VersionType.Admin downloads Admin.zip into the temp folder and extracts it
            // into the access folder.
            string file = mdbType.ToString() + ".zip";
            string temp = Path.Combine(@"C:\COSFIM\GUI\TEMP\", file);
            DownLoadHelper helper = new DownLoadHelper(Define.GetModelURL(file));
            helper.DownLoad(temp);
            ZipWrapper.Extract(temp, @"C:\COSFIM\GUI\ACCESS\");
            // The new version is held in memory only; it reaches disk when the form is disposed.
            mdbVersionManager[mdbType.ToString()] = server.GetVersion(mdbType).ToString();
            helper.Dispose();
        }

        /// <summary>
        /// Without the version file the manager stays unloaded, so an existing mdb counts as
        /// outdated whenever the lookup throws.
        /// </summary>
        private void InitMDBVersion() {
            string file = Path.Combine(@"C:\COSFIM\GUI\ACCESS\", "Version");
            if (File.Exists(file)) {
                mdbVersionManager.Read(file);
            }
        }
        #endregion
    }
}
