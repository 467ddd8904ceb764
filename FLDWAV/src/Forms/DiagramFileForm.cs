/*
 * Lists, uploads, shows and deletes FLDWAV map and diagram archives on the server, keyed by the
 * water-system code. A search fills the sheet from the server and swaps the numeric code in column
 * 0 for the river's file code. Save runs UpLoad on a worker thread, which zips the local map and
 * .doml, uploads them and appends a sheet row. Show and delete read the server sequence number
 * from column 3 of the clicked row. ZIP_FILE_NAME is the one staging archive for both directions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DRARODOR;
using DRARODOR.Compress;
using DRARODOR.Process;
using COSFIM.Provider;
using FLDWAV.Data;
using FarPoint.Win.Spread;
using Exception = System.Exception;

namespace FLDWAV.Forms
{
    /// <summary>
    /// 수리모형 모식도({FileCode}.doml), 유역도({FileCode}.jpg) 관리 폼 (운영자용).
    /// 서버 테이블 DUBDIABINFL 에 TYPE = ModelType.FLDWAV, DAMCD = 수계 코드로 올리며,
    /// 프로그램은 같은 값으로 찾아 GUI\Diagram, GUI\Map 에 놓는다. [0] = connector, [1] = riverSet.
    /// </summary>
    internal class DiagramFileForm : PrimitiveFileForm
    {
        /// <summary>
        /// 올리고 내려 받을 때 거치는 ZIP 파일입니다.
        /// </summary>
        public const string ZIP_FILE_NAME = @"C:\COSFIM\GUI\TEMP\dia.zip";

        private IContainer components;

        #region DiagramFileForm Constructors

        /// <summary>
        /// 모식도, 유역도 관리 폼의 기본 생성자입니다.
        /// </summary>
        public DiagramFileForm()
        {
            InitializeComponent();

            // The type choice is locked because every query, upload and download here passes
            // ModelType.FLDWAV.
            this.ComboBox_Type.Enabled = false;
        }

        #endregion

        #region Protected Override Method

        /// <summary>
        /// 데이터를 넣으면 목록을 조회합니다.
        /// </summary>
        protected override void DataBinding()
        {
            base.DataBinding();
            // Searching right after binding refreshes the list whenever new data is assigned to
            // the form.
            this.OnSearch();
        }

        /// <summary>
        /// 선택한 수계의 모식도 목록을 조회합니다.
        /// </summary>
        protected override void OnSearch()
        {
            lock (this)
            {
                // A water system must be selected, because a null SelectedValue throws here.
                string code = this.ComboBox_WaterSystem.SelectedValue.ToString();
                // This is the same yyyyMMddHHmm form that CreateFileData stores as REGDT.
                string date = this.DateTimePicker.Value.ToString("yyyyMMddHHmm");
                string etc = this.TextBox_ETC.Text.Trim();

                // The code is passed twice, matching upload, where HYDCD and DAMCD both get the
                // same code.
                DataTable dataTable = Connector.DiaFileListDownLoad(ModelType.FLDWAV, code, code, date, etc);

                this.Sheet_List.ActiveSheet.DataSource = dataTable;

                // 0 열의 수계 코드를 파일 코드로 바꿔 보여 줍니다.
                this.ChangeFileCode(dataTable);
            }
        }

        /// <summary>
        /// 데이터를 저장 이벤트입니다.
        /// </summary>
        protected override void OnSave()
        {
            lock (this)
            {
                try
                {
                    this.ProgressForm.Text = @"파일을 업로드 하고 있습니다.";
                    this.ProgressForm.Show();

                    // The thread object is created once and its MethodEnded handler is attached
                    // only then. Later saves replace only Method, so ThreadEnd runs once per
                    // upload instead of once per attached copy.
                    if (InThread == null)
                    {
                        this.InThread = new InternalThread(new MethodInvoker(this.UpLoad));
                        this.InThread.MethodEnded += new EventHandler(ThreadEnd);
                    }
                    else
                        this.InThread.Method = new MethodInvoker(this.UpLoad);

                    this.InThread.Start();
                }
                catch (Exception err)
                {
                    TraceWriter(err);
                }
            }
        }

        /// <summary>
        /// 선택한 파일의 유역도 그림을 봅니다.
        /// </summary>
        protected override void OnShow()
        {
            // There is nothing to show until a cell was clicked.
            if (this.CellClickEventArgs == null)
                return;
            // A clicked row index can be stale after rows were removed, so it is checked against
            // the current row count.
            if (this.CellClickEventArgs.Row >= this.Sheet_List.ActiveSheet.RowCount)
                return;

            // 3 열이 서버 일련번호(SEQNO)입니다.
            string seqNo = this.Sheet_List.ActiveSheet.Cells[this.CellClickEventArgs.Row, 3].Value.ToString();

            Connector.DiagramFileDownLoad(seqNo, ZIP_FILE_NAME, ModelType.FLDWAV);

            // The archive is unpacked beside itself, so files from an earlier download with the
            // same name are in the same folder.
            ZipWrapper.Extract(ZIP_FILE_NAME, @"C:\COSFIM\GUI\TEMP\");

            string fileCode = this.Sheet_List.ActiveSheet.Cells[this.CellClickEventArgs.Row, 0].Text;
            // The jpg is preferred and png is the fallback, the same order UpLoad uses.
            string path = Path.Combine(@"C:\COSFIM\GUI\TEMP\", fileCode + ".jpg");
            if (!File.Exists(path))
                path = Path.Combine(@"C:\COSFIM\GUI\TEMP\", fileCode + ".png");

            if (File.Exists(path))
            {
                try
                {
                    // This opens the image with its associated program, and it throws
                    // Win32Exception when none is registered.
                    System.Diagnostics.Process.Start(path);
                }
                catch (Win32Exception)
                {
                    // 그림을 여는 프로그램이 없으면 창 하나에 그림을 보여 줍니다.
                    Form form = new Form();
                    form.Text = fileCode + " 유역도";
                    PictureBox box = new PictureBox();
                    box.Dock = DockStyle.Fill;
                    box.SizeMode = PictureBoxSizeMode.Zoom;
                    // The image is copied into a new Bitmap so that disposing the loaded image
                    // releases the file. A later download can then overwrite it.
                    using (System.Drawing.Image image = System.Drawing.Image.FromFile(path))
                        box.Image = new System.Drawing.Bitmap(image);
                    // The window is sized to the image, and Zoom keeps the aspect ratio when the
                    // user resizes it.
                    form.ClientSize = box.Image.Size;
                    form.Controls.Add(box);
                    form.Show(this);
                }
            }
        }

        /// <summary>
        /// SheetView에서 데이터를 더블 클릭 했을 때 발생하는 이벤트입니다.
        /// </summary>
        protected override void OnCellDoubleClick(CellClickEventArgs e)
        {
            base.OnCellDoubleClick(e);
            this.OnShow();
        }

        /// <summary>
        /// 선택한 파일을 서버에서 지웁니다.
        /// </summary>
        protected override void OnDelete()
        {
            if (this.CellClickEventArgs == null)
                return;
            if (this.CellClickEventArgs.Row >= this.Sheet_List.ActiveSheet.RowCount)
                return;

            lock (this)
            {
                if (DRARODOR.Util.YesNoMessage(@"해당 데이터를 정말로 삭제 하시겠습니까?") == DialogResult.Yes)
                {
                    string seqno = this.Sheet_List.ActiveSheet.Cells[CellClickEventArgs.Row, 3].Value.ToString();

                    // The row is deleted on the server by SEQNO, then removed locally without a
                    // new search.
                    Connector.SingleUpdateQuery("delete from DUBDIABINFL where SEQNO = ?", seqno);

                    this.Sheet_List.ActiveSheet.Rows.Remove(this.CellClickEventArgs.Row, 1);
                }
            }
        }

        /// <summary>
        /// 수계를 바꾸면 그 수계의 파일코드를 올릴 이름으로 정합니다.
        /// </summary>
        protected override void OnWaterSystemChanged()
        {
            base.OnWaterSystemChanged();

            // With no selection the index is -1 and the path is left as it was. Otherwise the
            // combo index is used directly as the RiverSet index.
            if (this.ComboBox_WaterSystem.SelectedIndex >= 0)
                this.TextBox_FilePath.Text = this.RiverSet[this.ComboBox_WaterSystem.SelectedIndex].FileCode;
        }

        #endregion

        #region Private Methods

        // 조회 결과의 수계 코드를 파일코드로 바꿉니다.
        private void ChangeFileCode(DataTable dataTable)
        {
            // A null result from the search leaves nothing to convert.
            if (dataTable == null) return;

            foreach (DataRow row in dataTable.Rows)
            {
                try
                {
                    // Column 0 holds the numeric water-system code. An unparsable code or an
                    // unknown river leaves the cell unchanged, and each row's failure is swallowed
                    // so the other rows still convert.
                    River river = this.RiverSet.GetRiver(int.Parse(row[0].ToString()));
                    if (river != null) row[0] = river.FileCode;
                }
                catch (Exception) { }
            }
        }

        // 파일을 업로드 합니다.
        private void UpLoad()
        {
            // UpLoad runs on the worker thread, but its body is marshalled to the UI thread
            // because it reads controls and edits the sheet. The worker waits until the body
            // finishes.
            this.Invoke(new MethodInvoker(() =>
            {
                lock (this)
                {
                    try
                    {
                        string fileCode = this.TextBox_FilePath.Text.Trim();
                        // An empty file code returns without uploading and without any message.
                        if (string.IsNullOrEmpty(fileCode))
                            return;

                        // 프로그램은 {FileCode}.jpg 를 받으므로 jpg 를 올리고, 없으면 png 를 올립니다.
                        string map = @"C:\COSFIM\GUI\Map\" + fileCode + ".jpg";
                        if (!File.Exists(map))
                            map = @"C:\COSFIM\GUI\Map\" + fileCode + ".png";
                        string diagram = @"C:\COSFIM\GUI\Diagram\" + fileCode + ".doml";

                        // When compression reports false, nothing is uploaded and no message is
                        // shown.
                        if (ZipWrapper.Compress(new[] { map, diagram }, ZIP_FILE_NAME))
                        {
                            // The returned sequence number becomes column 3, so show and delete
                            // work on the new row without a new search.
                            string seqNo = this.Connector.DiagramFileUpLoad(CreateFileData());

                            // An empty sheet may have no columns yet, so it gets the four columns
                            // that the row fill below uses.
                            if (this.Sheet_List.ActiveSheet.RowCount == 0)
                            {
                                this.Sheet_List.ActiveSheet.ColumnCount = 4;
                                this.Sheet_List.ActiveSheet.RowCount = 1;
                            }
                            else
                                this.Sheet_List.ActiveSheet.RowCount = this.Sheet_List.ActiveSheet.RowCount + 1;

                            int row = this.Sheet_List.ActiveSheet.RowCount - 1;
                            this.Sheet_List.ActiveSheet.Cells[row, 0].Text = fileCode;
                            // The display format here differs from the yyyyMMddHHmm value sent to
                            // the server.
                            this.Sheet_List.ActiveSheet.Cells[row, 1].Text = this.DateTimePicker.Value.ToString(@"yyyy/MM/dd HH:mm");
                            this.Sheet_List.ActiveSheet.Cells[row, 2].Text = this.TextBox_ETC.Text.Trim();
                            this.Sheet_List.ActiveSheet.Cells[row, 3].Text = seqNo;

                            MessageBox.Show(@"파일의 업로드를 완료 했습니다.");
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure in zipping, uploading or filling the sheet ends in this one
                        // message.
                        MessageBox.Show(@"업로드 실패!");
                    }
                }
            }));
        }

        private DiagramFileData CreateFileData()
        {
            DiagramFileData data = new DiagramFileData();
            data.FilePath = ZIP_FILE_NAME;

            // 프로그램은 DAMCD = 수계 코드로 찾습니다.
            string code = this.ComboBox_WaterSystem.SelectedValue.ToString();
            // HYDCD and DAMCD both take the water-system code, and the search is made with that
            // same code.
            data.HYDCD = code;
            data.DAMCD = code;
            data.REGDT = this.DateTimePicker.Value.ToString(@"yyyyMMddHHmm");
            data.CONTENTS = this.TextBox_ETC.Text.Trim();
            data.ModelType = ModelType.FLDWAV;

            return data;
        }

        // 업로드 완료
        private void ThreadEnd(object sender, EventArgs e)
        {
            // Invoke keeps the refresh and the progress hide on the UI thread, whichever thread
            // raises MethodEnded.
            this.Invoke(new MethodInvoker(delegate
            {
                this.Refresh();
                this.ProgressForm.Hide();
            }));
        }

        #endregion

        /// <summary>
        /// 해당 클래스를 릴리즈 시킵니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DiagramFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.ClientSize = new System.Drawing.Size(376, 329);
            this.Name = "DiagramFileForm";
            this.Text = "모식도, 유역도 관리";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
