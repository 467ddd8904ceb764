/*
 * Lists, uploads, downloads and deletes hydraulic-model system files kept on the server through
 * Connector. The list sheet has four columns: file name (0), date (1), remark (2) and server
 * sequence number (3). OnSearch fills the sheet for the selected water system and date. A cell
 * click copies the row's name and remark into the input boxes and records the clicked row, which
 * DownLoad and OnDelete both read. Uploading zips the named file from FLDWAV_OPTION_PATH into
 * ZIP_FILE_NAME on a worker thread that hands the work back to the UI thread, then appends a row.
 * Downloading fetches a row's zip to the same temporary path and extracts it into
 * FLDWAV_OPTION_PATH.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DRARODOR;
using DRARODOR.Compress;
using DRARODOR.Controls;
using DRARODOR.Process;
using COSFIM.Provider;
using FarPoint.Win.Spread;
using Exception = System.Exception;

namespace FLDWAV.Forms
{
    /// <summary>
    /// 수리모형 시스템 파일(FLDWAV.SPEC, *.FWI, *.FWR, *.FWT, *.FWV, *FW.TID) 관리 폼 (운영자용).
    /// 서버 테이블 DUBSYSFLDBINFL 에 파일 이름(FLNM)으로 올리며, 프로그램은 시작할 때
    /// 이름과 적용일자로 찾아 GUI\수리모형 에 풀어 놓는다. [0] = connector, [1] = riverSet.
    /// </summary>
    internal class FileForm : PrimitiveFileForm
    {
        /// <summary>
        /// 시스템 파일이 있는 폴더입니다.
        /// </summary>
        public const string FLDWAV_OPTION_PATH = @"C:\COSFIM\GUI\수리모형\";

        /// <summary>
        /// 올리고 내려 받을 때 거치는 ZIP 파일입니다.
        /// </summary>
        public const string ZIP_FILE_NAME = @"C:\COSFIM\GUI\TEMP\temp.ZIP";

        /// <summary>
        /// 수리모형 시스템 파일의 종류 코드(SYSFLTYPE)입니다.
        /// </summary>
        public const string SYSFLTYPE = "00";

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose only reaches
        /// the base.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 생성자
        /// </summary>
        public FileForm()
        {
            InitializeComponent();

            // Every query and upload uses the SYSFLTYPE constant, so the type combo is locked. The
            // show button is relabelled because OnShow downloads the file rather than displaying
            // it.
            this.ComboBox_Type.Enabled = false;
            this.Button_Show.Text = "받기";
        }

        /// <summary>
        /// 선택한 수계와 적용일자 뒤의 시스템 파일 목록을 조회합니다.
        /// </summary>
        protected override void OnSearch()
        {
            lock (this)
            {
                string hyd = this.HydCode;
                string etc = this.TextBox_ETC.Text.Trim();
                // The date goes to the server as yyyyMMddHHmm; for example, a time of 14:05
                // supplies 1405 as the last four digits.
                this.Sheet_List.ActiveSheet.DataSource = Connector.FldFileListDownLoad(
                    SYSFLTYPE, hyd, this.DateTimePicker.Value.ToString("yyyyMMddHHmm"), etc);
            }
        }

        /// <summary>
        /// 받기 버튼: 선택한 파일을 내려 받아 GUI\수리모형 에 풉니다.
        /// </summary>
        protected override void OnShow()
        {
            this.DownLoad();
        }

        /// <summary>
        /// 저장 버튼: 파일 이름 칸의 파일을 올립니다.
        /// </summary>
        protected override void OnSave()
        {
            lock (this)
            {
                try
                {
                    this.ProgressForm.Text = "파일을 업로드 하고 있습니다.";
                    this.ProgressForm.Show();

                    // The worker thread is built once and then reused. The first save creates it
                    // and attaches MethodEnded; later saves only swap in the method, so the
                    // handler is never attached twice.
                    if (this.InThread == null)
                    {
                        this.InThread = new InternalThread(new MethodInvoker(this.UpLoad));
                        this.InThread.MethodEnded += new EventHandler(this.inThread_MethodEnded);
                    }
                    else
                    {
                        this.InThread.Method = new MethodInvoker(this.UpLoad);
                    }

                    this.InThread.Start();
                }
                catch (Exception ex)
                {
                    this.TraceWriter(ex);
                }
            }
        }

        /// <summary>
        /// 삭제 버튼: 선택한 파일을 서버에서 지웁니다.
        /// </summary>
        protected override void OnDelete()
        {
            // Nothing happens until a cell has been clicked. A recorded row at or past the current
            // row count, for example after a search that returned fewer rows, is ignored.
            if (this.CellClickEventArgs == null)
                return;
            if (this.CellClickEventArgs.Row >= this.Sheet_List.ActiveSheet.RowCount)
                return;

            lock (this)
            {
                if (Util.YesNoMessage("해당 데이터를 정말로 삭제 하시겠습니까?") == DialogResult.Yes)
                {
                    // 3 열이 서버의 일련번호(SEQNO)입니다.
                    string seqNo = this.Sheet_List.ActiveSheet.Cells[this.CellClickEventArgs.Row, 3].Value.ToString();
                    Connector.SingleUpdateQuery("delete from DUBSYSFLDBINFL where SEQNO = ?", seqNo);
                    // The row is also removed from the sheet after the server delete, so the list
                    // matches without a new search.
                    this.Sheet_List.ActiveSheet.Rows.Remove(this.CellClickEventArgs.Row, 1);
                }
            }
        }

        /// <summary>
        /// 셀을 클릭하면 그 줄의 파일 이름과 비고를 입력 칸에 옮깁니다.
        /// </summary>
        protected override void OnCellClick(CellClickEventArgs e)
        {
            base.OnCellClick(e);
            this.TextBox_FilePath.Text = this.Sheet_List.ActiveSheet.Cells[e.Row, 0].Text;
            this.TextBox_ETC.Text = this.Sheet_List.ActiveSheet.Cells[e.Row, 2].Text;
        }

        /// <summary>
        /// 셀을 두 번 클릭하면 그 파일을 내려 받습니다.
        /// </summary>
        protected override void OnCellDoubleClick(CellClickEventArgs e)
        {
            base.OnCellDoubleClick(e);
            this.DownLoad();
        }

        /// <summary>
        /// 수계를 바꾸면 그 수계의 입력 파일(*.FWI)을 올릴 파일로 정합니다.
        /// </summary>
        protected override void OnWaterSystemChanged()
        {
            base.OnWaterSystemChanged();

            // SelectedIndex is -1 when nothing is selected, and that value cannot index RiverSet.
            if (this.ComboBox_WaterSystem.SelectedIndex >= 0)
                this.TextBox_FilePath.Text = this.RiverSet[this.ComboBox_WaterSystem.SelectedIndex].FileCode + ".FWI";
        }

        /// <summary>
        /// 올릴 파일을 GUI\수리모형 에서 고릅니다.
        /// </summary>
        protected override void OnFileOpen()
        {
            SaveLoadManager manager = new SaveLoadManager();
            manager.InitialDirectory = @"C:\COSFIM\GUI\수리모형";
            manager.Title = "업로드할 파일을 지정 합니다.";
            manager.Filter = "모든 파일(*.*)|*.*";

            if (manager.Load())
            {
                // 이름만 남깁니다. 올릴 때는 늘 GUI\수리모형 에서 찾습니다.
                this.TextBox_FilePath.Text = Path.GetFileName(manager.FileName);
            }
        }

        // 수계코드: 조도계수 파일과 같게 두 자리로 오른쪽을 0 으로 채웁니다.
        private string HydCode
        {
            // PadRight(2, '0') turns a one-character code such as "1" into "10". Codes of two or
            // more characters are left as they are.
            get { return this.ComboBox_WaterSystem.SelectedValue.ToString().PadRight(2, '0'); }
        }

        /// <summary>
        /// Builds the upload record. The payload path is the zip file, while FileName keeps the
        /// bare name typed by the user, which the list later shows in column 0.
        /// </summary>
        private FldFileData CreateFileData()
        {
            FldFileData data = new FldFileData();
            data.SYSFLTYPE = SYSFLTYPE;
            data.FilePath = ZIP_FILE_NAME;
            data.FileName = this.TextBox_FilePath.Text.Trim();
            data.ApplyDate = this.DateTimePicker.Value.ToString("yyyyMMddHHmm");
            data.HYDCD = this.HydCode;
            data.HISTORY = this.TextBox_ETC.Text.Trim();
            return data;
        }

        private void DownLoad()
        {
            // Uses the same guards as OnDelete: a row must have been clicked, and it must still
            // exist in the sheet.
            if (this.CellClickEventArgs == null)
                return;
            if (this.CellClickEventArgs.Row >= this.Sheet_List.ActiveSheet.RowCount)
                return;

            lock (this)
            {
                string seqNo = this.Sheet_List.ActiveSheet.Cells[this.CellClickEventArgs.Row, 3].Value.ToString();
                string fileName = this.Sheet_List.ActiveSheet.Cells[this.CellClickEventArgs.Row, 0].Text;

                // Every download reuses the same temporary zip path before extracting it.
                Connector.FldWavFileDownLoad(seqNo, ZIP_FILE_NAME);
                ZipWrapper.Extract(ZIP_FILE_NAME, FLDWAV_OPTION_PATH);

                Util.InfoMessage(fileName + " 파일 다운로드 완료.");
            }
        }

        /// <summary>
        /// Runs on the InternalThread, but Invoke sends the whole body to the UI thread and blocks
        /// until it finishes. The worker thread therefore only waits, and MethodEnded fires after
        /// the upload is done.
        /// </summary>
        private void UpLoad()
        {
            // 컨트롤을 읽고 쓰므로 UI 스레드에서 수행합니다.
            base.Invoke(new MethodInvoker(delegate()
            {
                lock (this)
                {
                    try
                    {
                        string fileName = this.TextBox_FilePath.Text.Trim();
                        if (string.IsNullOrEmpty(fileName))
                            return;

                        // Only the bare name from the text box is joined to FLDWAV_OPTION_PATH,
                        // which is why OnFileOpen keeps just the file name. If Compress returns
                        // false, nothing is sent and no message is shown.
                        if (ZipWrapper.Compress(new string[] { FLDWAV_OPTION_PATH + fileName }, ZIP_FILE_NAME))
                        {
                            // The returned sequence number is stored in column 3, so the new row
                            // can be downloaded or deleted right away.
                            string seqNo = Connector.FldWavFileUpLoad(this.CreateFileData());

                            // An empty sheet may have no columns yet, so four are set before the
                            // first row is added. Otherwise one row is appended at the end.
                            if (this.Sheet_List.ActiveSheet.RowCount == 0)
                            {
                                this.Sheet_List.ActiveSheet.ColumnCount = 4;
                                this.Sheet_List.ActiveSheet.RowCount = 1;
                            }
                            else
                            {
                                this.Sheet_List.ActiveSheet.RowCount++;
                            }

                            int row = this.Sheet_List.ActiveSheet.RowCount - 1;
                            this.Sheet_List.ActiveSheet.Cells[row, 0].Text = fileName;
                            // The displayed date uses yyyy/MM/dd HH:mm, unlike the yyyyMMddHHmm
                            // form sent to the server.
                            this.Sheet_List.ActiveSheet.Cells[row, 1].Text = this.DateTimePicker.Value.ToString("yyyy/MM/dd HH:mm");
                            this.Sheet_List.ActiveSheet.Cells[row, 2].Text = this.TextBox_ETC.Text.Trim();
                            this.Sheet_List.ActiveSheet.Cells[row, 3].Text = seqNo;

                            MessageBox.Show("파일의 업로드를 완료 했습니다.");
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("업로드 실패!");
                    }
                }
            }));
        }

        /// <summary>
        /// Invoke makes sure the refresh and the hiding of the progress form run on the UI thread,
        /// whatever thread raised the event.
        /// </summary>
        private void inThread_MethodEnded(object sender, EventArgs e)
        {
            base.Invoke(new MethodInvoker(delegate()
            {
                this.Refresh();
                this.ProgressForm.Hide();
            }));
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 329);
            this.Name = "FileForm";
            this.Text = "시스템 파일 관리";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
