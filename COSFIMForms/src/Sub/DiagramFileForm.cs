/*
 * Lists, uploads, opens and deletes diagram and basin map files kept on the server for the
 * Mihogang model. OnSearch loads the list into Sheet_List through Connector and replaces each code
 * in column 0 with a file code. OnShow and OnDelete take the server key from column 3 of the row
 * in CellClickEventArgs. OnSave runs UpLoad on the reused InternalThread; UpLoad zips the PNG and
 * DOML files, uploads them with the fields from CreateFileData and appends a row, and ThreadEnd
 * then hides the progress form. Search, save, delete and the upload body all lock the form itself.
 */
using System;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using DRARODOR;
using DRARODOR.Compress;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;
using DRARODOR.Forms;
using DRARODOR.Process;
using COSFIM.Provider;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Exception = System.Exception;


namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// 200.0.20/미호강 수계 모식도, 유역도 관리 폼입니다.
    /// </summary>
    internal partial class DiagramFileForm : PrimitiveFileForm
    {
        #region DiagramFileForm Constructors

        /// <summary>
        /// 200.0.20/미호강 수계 모식도, 유역도 관리 폼의 기본 생성자입니다.
        /// </summary>
        public DiagramFileForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Protected Override Method

        /// <summary>
        /// 데이터를 초기화 될 때 발생하는 이벤트입니다.
        /// </summary>
        protected override void DataBinding()
        {
            base.DataBinding();
            this.OnSearch();
        }

        /// <summary>
        /// 데이터를 검색 이벤트입니다.
        /// </summary>
        protected override void OnSearch()
        {
            lock (this)
            {
                // The water system value is padded on the right with zeros to seven characters, so
                // 3011 becomes 3011000; CreateFileData pads the same way, so uploaded records
                // match this search key.
                string hydrologyCode = this.ComboBox_WaterSystem.SelectedValue.ToString().PadRight(7, '0');
                string damCode = hydrologyCode;

                // Type index 0 searches by the chosen dam's code; any other type uses the
                // hydrology code as the dam code.
                if (this.ComboBox_Type.SelectedIndex == 0)
                    damCode = ComboBox_DamName.Items[ComboBox_DamName.SelectedIndex].Value.ToString();

                string date = this.DateTimePicker.Value.ToString("yyyyMMddHHmm");
                string etc = this.TextBox_ETC.Text.Trim();

                DataTable dataTable = Connector.DiaFileListDownLoad(ModelType.Mihogang, hydrologyCode, damCode, date, etc);

                this.Sheet_List.ActiveSheet.DataSource = dataTable;

                this.ChangeFileCode(this.Sheet_List.ActiveSheet.DataSource as DataTable);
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

                    // The thread object is made once and MethodEnded is wired only then, so
                    // repeated saves swap in the method without adding another ThreadEnd handler.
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
        /// 파일 이미지 보기 입니다.
        /// </summary>
        protected override void OnShow()
        {
            // Nothing is shown until a cell has been clicked, because the row comes from that
            // click.
            if (this.CellClickEventArgs == null)
                return;

            string fileFormat = this.Sheet_List.ActiveSheet.Cells[this.CellClickEventArgs.Row, 3].Value.ToString();

            string address = Path.Combine(@"C:\COSFIM\GUI\TEMP\", "dia.zip");

            Connector.DiagramFileDownLoad(fileFormat, address, ModelType.Mihogang);

            ZipWrapper.Extract(address, @"C:\COSFIM\GUI\TEMP\");

            // The image is found by the name in column 0, which after a search holds the file code
            // set by ChangeFileCode; if no such PNG was extracted, nothing opens and no message is
            // shown.
            string filename = this.Sheet_List.ActiveSheet.Cells[this.CellClickEventArgs.Row, 0].Text;
            string path = Path.Combine(@"C:\COSFIM\GUI\TEMP\", filename + ".png");

            if (File.Exists(path))
            {
                // 그림을 열 프로그램이 없으면 알린다.
                try { System.Diagnostics.Process.Start(path); }
                catch (Exception ex) { TraceWriter(ex); DRARODOR.Util.InfoMessage("파일을 출력하는데 문제가 발생 했습니다.\n" + path); }
            }
        }

        /// <summary>
        /// SheetView에서 데이터를 더블 클릭 했을 때 발생하는 이벤트입니다.
        /// </summary>
        /// <param name="e">CellClickEventArgs</param>
        protected override void OnCellDoubleClick(CellClickEventArgs e)
        {
            base.OnCellDoubleClick(e);
            this.OnShow();
        }

        /// <summary>
        /// 검색창에서 데이터를 지우는 이벤트 입니다.
        /// </summary>
        protected override void OnDelete()
        {
            lock (this)
            {
                if (DRARODOR.Util.YesNoMessage(@"해당 데이터를 정말로 삭제 하시겠습니까?") == DialogResult.Yes)
                {
                    // Column 3 holds the SEQNO key, the same value OnShow downloads by and UpLoad
                    // writes back after an upload.
                    string seqno = this.Sheet_List.ActiveSheet.Cells[CellClickEventArgs.Row, 3].Value.ToString();

                    // Single quotes in the key are doubled before it goes into the SQL string
                    // literal.
                    Connector.SingleUpdateQuery(string.Format(@"delete from {0} where SEQNO = '{1}'", "DUBDIABINFL", seqno.Replace("'", "''")));

                    // The row is removed from the sheet directly instead of searching again.
                    this.Sheet_List.ActiveSheet.Rows.Remove(this.CellClickEventArgs.Row, 1);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// DataTable로 검색된 결과 중 파일코드를 고유이름으로 변경합니다.
        /// </summary>
        /// <param name="dataTable"></param>
        private void ChangeFileCode(DataTable dataTable)
        {
            // Each row's column 0 is rewritten in place. A code that is not a number, or has no
            // known option data, throws, and the empty catch leaves that row's original code.
            foreach (DataRow row in dataTable.Rows)
            {
                string code = row[0].ToString();

                try
                {
                    string temp;

                    // Type index 1 looks up only the first two characters, so 3011000 is looked up
                    // as 30.
                    if (this.ComboBox_Type.SelectedIndex == 1)
                        temp = this.GetFileCode(code.Substring(0, 2));
                    else
                        temp = this.GetFileCode(code);

                    row[0] = temp;
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// 댐 코드로 파일 코드를 얻어옵니다.
        /// </summary>
        /// <param name="damCode">댐 코드</param>
        /// <returns>파일 코드</returns>
        private string GetFileCode(string damCode)
        {
            return RiverSet.GetOptionDataFromDBCode(int.Parse(damCode)).FileCode;
        }

        // 파일을 업로드 합니다.
        private void UpLoad()
        {
            // Invoke runs the body on the UI thread, where the text boxes and the sheet can be
            // read and changed; the worker thread waits until it finishes.
            this.Invoke(new MethodInvoker(() =>
            {
                lock (this)
                {
                    try
                    {
                        // An empty file name ends the upload without any message.
                        if (string.IsNullOrEmpty(this.TextBox_FilePath.Text.Trim()))
                            return;

                        // Both files share the name typed in the text box: the PNG comes from the
                        // Map folder and the DOML from the Diagram folder, and both are zipped
                        // into ZipFIleName, which CreateFileData passes on as the upload path.
                        string filepath = string.Format(@"{0}Map\{1}.png", @"C:\COSFIM\GUI\", this.TextBox_FilePath.Text);

                        string filepath2 = string.Format(@"{0}{1}.doml", @"C:\COSFIM\GUI\Diagram\", this.TextBox_FilePath.Text);

                        if (ZipWrapper.Compress(new[] { filepath, filepath2 }, ZipFIleName))
                        {
                            string fileformat = this.Connector.DiagramFileUpLoad(CreateFileData());

                            // An empty sheet gets four columns first, so the new row has cells for
                            // name, date, note and server key.
                            if (this.Sheet_List.ActiveSheet.RowCount == 0)
                            {
                                this.Sheet_List.ActiveSheet.ColumnCount = 4;
                                this.Sheet_List.ActiveSheet.RowCount = 1;
                            }
                            else
                                this.Sheet_List.ActiveSheet.RowCount = this.Sheet_List.ActiveSheet.RowCount + 1;

                            this.Sheet_List.ActiveSheet.Cells[this.Sheet_List.ActiveSheet.RowCount - 1, 0].Text =
                                this.TextBox_FilePath.Text.Trim();
                            this.Sheet_List.ActiveSheet.Cells[this.Sheet_List.ActiveSheet.RowCount - 1, 1].Text =
                                this.DateTimePicker.Value.ToString(@"yyyy/MM/dd HH:mm");

                            this.Sheet_List.ActiveSheet.Cells[this.Sheet_List.ActiveSheet.RowCount - 1, 2].Text =
                                this.TextBox_ETC.Text.Trim();

                            this.Sheet_List.ActiveSheet.Cells[this.Sheet_List.ActiveSheet.RowCount - 1, 3].Text = fileformat;

                            MessageBox.Show(@"파일의 업로드를 완료 했습니다.");
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(@"업로드 실패!");
                    }
                }
            }));
        }

        private DiagramFileData CreateFileData()
        {
            DiagramFileData data = new DiagramFileData();
            data.FilePath = ZipFIleName;

            int code = this.ComboBox_WaterSystem.Items[this.ComboBox_WaterSystem.SelectedIndex].Value;
            data.HYDCD = code.ToString().PadRight(7, '0');

            // This uses "HH", a 24-hour clock, as OnSearch does.
            data.REGDT = this.DateTimePicker.Value.ToString(@"yyyyMMddHHmm");

            // Only type indices 0 and 1 set DAMCD; type 1 stores the hydrology code, matching what
            // OnSearch sends for that type.
            switch (this.ComboBox_Type.SelectedIndex)
            {
                case 0:
                    data.DAMCD = this.ComboBox_DamName.Items[ComboBox_DamName.SelectedIndex].Value.ToString();
                    break;
                case 1:
                    data.DAMCD = data.HYDCD;
                    break;
            }

            data.CONTENTS = this.TextBox_ETC.Text.Trim();
            data.ModelType = ModelType.Mihogang;

            return data;
        }
        // 업로드 완료
        private void ThreadEnd(object sender, EventArgs e)
        {
            // Invoke keeps the refresh and the hiding of the progress form on the UI thread,
            // whichever thread raises MethodEnded.
            this.Invoke(new MethodInvoker(delegate
            {
                this.Refresh();
                this.ProgressForm.Hide();
            }));
        }

        #endregion
    }
}
