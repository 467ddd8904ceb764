/*
 * Lets the user search, download, upload and delete stored water-level result files for the water
 * system chosen in the combo box, with the matching records listed in Sheet_List. Searching
 * replaces the list's data source. A cell click remembers the row, and showing or double-clicking
 * downloads that row's record by the sequence number in column 3 into a temporary .owl file and
 * opens it. Saving shows the progress form and runs UpLoad on a reusable InternalThread; UpLoad
 * appends the new record as a sheet row, and the thread's end event hides the progress form again.
 * Deleting removes the record from the database and then from the sheet.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DRARODOR;
using DRARODOR.Component;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;
using DRARODOR.Data;
using DRARODOR.Process;
using COSFIM;
using COSFIM.Controls;
using COSFIM.Model;
using COSFIM.Provider;
using FarPoint.Win.Spread;
using Exception = System.Exception;

namespace FLDWAV.Forms
{
    /// <summary>
    /// 결과 파일에 관련된 폼입니다.
    /// </summary>
    internal class ResultFileForm : PrimitiveFileForm
    {
        #region - Fields    -

        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Set from column 0 by OnCellClick and DownLoad, and by UpLoad from the river file code;
        /// CreateFileData appends it to the workspace folder to form the upload path.
        /// </summary>
        private string fileName = string.Empty;
        /// <summary>
        /// Stamped when an upload starts and written into the new row's column 1 as yyyy/MM/dd
        /// HH:mm.
        /// </summary>
        private DateTime time;

        #endregion

        #region - Constructors  -

        /// <summary>
        /// 결과 파일에 관련된 폼을 생성합니다.
        /// </summary>
        public ResultFileForm()
        {
            this.InitializeComponent();

            // UpLoad reads none of these controls; it builds the file name from the selected
            // river's file code.
            this.ComboBox_Type.Enabled = false;
            this.TextBox_FilePath.Enabled = false;
            this.Button_FileOpen.Enabled = false;

            // Relabels an inherited label and the first two headers to match what UpLoad writes:
            // column 0 gets the ID and column 1 the registration time.
            this.Controls["DefaultLabel4"].Text = "등록일자";

            this.Sheet_List.ActiveSheet.SetColumnLabel(0, 0, "아이디");
            this.Sheet_List.ActiveSheet.SetColumnLabel(0, 1, "등록일자");
        }

        #endregion

        #region - Methods   -

        #region  - override member    -

        #region - DataBase  -
        /// <summary>
        /// 검색 버튼 클릭했을 때 실행하는 메서드
        /// </summary>
        protected override void OnSearch()
        {
            // Takes the same lock as the other handlers and the UI-thread body of UpLoad, so a
            // search cannot interleave with an upload or delete.
            lock (this)
            {
                // A one-digit code is zero-padded, so 3 becomes "03"; longer codes pass unchanged.
                string river = this.ComboBox_WaterSystem.SelectedValue.ToString().PadLeft(2, '0');
                string history = this.TextBox_ETC.Text.Trim();
                // Hour precision: a picker time of 14:35 ends the string in "14", and the minutes
                // are dropped.
                string date = this.DateTimePicker.Value.ToString("yyyyMMddHH");

                // The returned table replaces the sheet contents. Later code expects column 0 to
                // hold the file name, column 2 the remark and column 3 the sequence number.
                this.Sheet_List.ActiveSheet.DataSource = Connector.FldWLFileListDownLoad(river,
                    history, date);
            }
        }

        /// <summary>
        /// 보기 버튼 클릭했을 때 실행하는 메서드
        /// </summary>
        protected override void OnShow()
        {
            DownLoad();
        }

        /// <summary>
        /// 저장 버튼 클릭했을 때 실행하는 메서드
        /// </summary>
        protected override void OnSave()
        {
            lock (this)
            {
                try
                {
                    // Shown before the thread starts; inThread_MethodEnded hides it once UpLoad
                    // finishes.
                    this.ProgressForm.Text = "파일을 업로드 하고 있습니다.";
                    this.ProgressForm.Show();
                    // The thread is created once, with MethodEnded subscribed at that point. Later
                    // saves only swap Method, so the end handler is never attached twice.
                    if (this.InThread == null)
                    {
                        this.InThread = new DRARODOR.Process.InternalThread(new System.Windows.Forms.MethodInvoker(UpLoad));
                        this.InThread.MethodEnded += new EventHandler(inThread_MethodEnded);
                    }
                    else
                    {
                        this.InThread.Method = new System.Windows.Forms.MethodInvoker(UpLoad);
                    }
                    this.InThread.Start();
                }
                catch (Exception ex)
                {
                    TraceWriter(ex);
                }
            }
        }

        /// <summary>
        /// 삭제 버튼 클릭했을 때 실행하는 메서드
        /// </summary>
        protected override void OnDelete()
        {
            // CellClickEventArgs holds the last clicked cell; without a click there is nothing to
            // delete.
            if (this.CellClickEventArgs == null)
            {
                return;
            }

            // Guards against a remembered row that no longer exists after a new search returned
            // fewer rows.
            if (this.CellClickEventArgs.Row >= this.Sheet_List.ActiveSheet.RowCount)
            {
                return;
            }

            lock (this)
            {
                if (DRARODOR.Util.YesNoMessage("해당 데이터를 정말로 삭제 하시겠습니까?") == DialogResult.Yes)
                {
                    // A null cell value makes ToString throw.
                    string seqno = this.Sheet_List.ActiveSheet.Cells[this.CellClickEventArgs.Row, 3].Value.ToString();

                    // Quotes in the sequence number are doubled before it is embedded, so a'b
                    // becomes a''b.
                    Connector.SingleUpdateQuery(string.Format("delete from {0} where SEQNO = '{1}'",
                        "DUBFLDWLBINFL", seqno.Replace("'", "''")));

                    // Removing the row locally keeps the sheet in step without a new search.
                    this.Sheet_List.ActiveSheet.Rows.Remove(CellClickEventArgs.Row, 1);
                }
            }
        }
        #endregion

        #region - User Interface -

        /// <summary>
        /// 마우스를 클릭했을 때
        /// </summary>
        /// <param name="e">CellClickEventArgs</param>
        protected override void OnCellClick(CellClickEventArgs e)
        {
            base.OnCellClick(e);
            // Both cells must hold values; a null value makes ToString throw.
            this.fileName = this.Sheet_List.ActiveSheet.Cells[e.Row, 0].Value.ToString();
            // Copies the row's remark into TextBox_ETC, which the next search uses as a filter and
            // the next upload stores as HISTORY.
            this.TextBox_ETC.Text = this.Sheet_List.ActiveSheet.Cells[e.Row, 2].Value.ToString();
        }

        /// <summary>
        /// 마우스를 더블클릭했을 때
        /// </summary>
        /// <param name="e">CellClickEventArgs</param>
        protected override void OnCellDoubleClick(CellClickEventArgs e)
        {
            base.OnCellDoubleClick(e);
            this.DownLoad();
        }
        #endregion

        #endregion

        #region  - private method     -
        
        /// <summary>
        /// 입력한 값에 대해 OWL, OQT, DTW, DAM, INP 파일의 데이터 집합을을 가져오는 메서드
        /// </summary>
        /// <returns>FldResultData</returns>
        private FldResultData CreateFileData()
        {
            FldResultData fileData = new FldResultData();
            try
            {
                // UpLoad sets fileName to FileCode + ".OWL" just before calling this, so the path
                // points at that file in the workspace folder.
                fileData.FilePath = @"C:\COSFIM\WRKSPACE\" + this.fileName;
                fileData.HYDCD = this.ComboBox_WaterSystem.SelectedValue.ToString().PadLeft(2, '0');
                fileData.HISTORY = this.TextBox_ETC.Text.Trim();
                // The timing values come from RiverSet.CurrentRiver, while HYDCD comes from the
                // combo box selection.
                fileData.PRETIME = RiverSet.CurrentRiver.PreTime.ToString();
                fileData.StartDate = RiverSet.CurrentRiver.Start.ToString("yyyyMMddHHmm");
                fileData.TIMEUNIT = RiverSet.CurrentRiver.TimeUnit.ToString();
                fileData.TOTHR = RiverSet.CurrentRiver.TotalHour.ToString();
            }
            catch (Exception e)
            {
                // After a failure the object is still returned, with only the fields assigned
                // before the exception filled in.
                TraceWriter(e);
            }
            return fileData;
        }

        /// <summary>
        /// 파일의 다운로드를 실행하는 메서드
        /// </summary>
        private void DownLoad()
        {
            if (this.CellClickEventArgs == null)
            {
                return;
            }

            if (this.CellClickEventArgs.Row >= this.Sheet_List.ActiveSheet.RowCount)
            {
                return;
            }

            lock (this)
            {
                // Column 3 identifies the stored record, and the column 0 value with ".owl"
                // appended names the local copy.
                string seqno = this.Sheet_List.ActiveSheet.Cells[this.CellClickEventArgs.Row, 3].Value.ToString();
                this.fileName = this.Sheet_List.ActiveSheet.Cells[this.CellClickEventArgs.Row, 0].Value.ToString();
                string filePath = @"C:\COSFIM\GUI\TEMP\" + this.fileName + ".owl";

                Connector.FldWavWLFileDownLoad(seqno, filePath);

                try
                {
                    // Opens the file with its associated program; if that throws, the catch opens
                    // it in Notepad, with the path quoted so spaces survive.
                    System.Diagnostics.Process.Start(filePath);
                }
                catch (Exception)
                {
                    System.Diagnostics.Process.Start("notepad", "\"" + filePath + "\"");
                }
            }
        }

        /// <summary>
        /// 파일의 업로드를 실행하는 메서드
        /// </summary>
        private void UpLoad()
        {
            // UpLoad runs on InternalThread, but the whole body is marshalled to the UI thread
            // with Invoke because it reads controls and edits the sheet. The worker waits until
            // the body finishes, so MethodEnded follows the upload.
            this.Invoke(new MethodInvoker(delegate()
            {
                lock (this)
                {
                    try
                    {
                        // The file code comes from the river at the combo box's selected index.
                        this.fileName = RiverSet[this.ComboBox_WaterSystem.SelectedIndex].FileCode + ".OWL";
                        this.time = DateTime.Now;
                        string seqno = Connector.FldWavWLFileUpLoad(this.CreateFileData());

                        // An empty sheet is given four columns and one row; otherwise one row is
                        // appended. Either way the new row is RowCount - 1.
                        if (this.Sheet_List.ActiveSheet.RowCount == 0)
                        {
                            this.Sheet_List.ActiveSheet.ColumnCount = 4;
                            this.Sheet_List.ActiveSheet.RowCount = 1;
                        }
                        else
                        {
                            this.Sheet_List.ActiveSheet.RowCount = this.Sheet_List.ActiveSheet.RowCount + 1;
                        }

                        // Fills the same columns that OnDelete and DownLoad read back, with the
                        // server's sequence number in column 3.
                        this.Sheet_List.ActiveSheet.Cells[this.Sheet_List.ActiveSheet.RowCount - 1, 0].Text = Connector.ID;
                        this.Sheet_List.ActiveSheet.Cells[this.Sheet_List.ActiveSheet.RowCount - 1, 1].Text = time.ToString("yyyy/MM/dd HH:mm");
                        this.Sheet_List.ActiveSheet.Cells[this.Sheet_List.ActiveSheet.RowCount - 1, 2].Text = this.TextBox_ETC.Text.Trim();
                        this.Sheet_List.ActiveSheet.Cells[this.Sheet_List.ActiveSheet.RowCount - 1, 3].Text = seqno;
                        MessageBox.Show("파일의 업로드를 완료 했습니다.");
                    }
                    catch (Exception)
                    {
                        // Any exception from the upload or the row edits ends in this single
                        // failure message.
                        MessageBox.Show("업로드 실패!");
                    }
                }
            }));
        }
        #endregion

        #region  - Thread Event   -

        /// <summary>
        /// Thread의 Method가 실행되었을 때
        /// </summary>
        private void inThread_MethodEnded(object sender, EventArgs e)
        {
            // Runs on the UI thread through Invoke because it repaints the form and hides the
            // progress window.
            this.Invoke(new MethodInvoker(delegate()
                {
                    this.Refresh();
                    this.ProgressForm.Hide();
                }));
        }
        #endregion

        #region  - Component Designer generated code -

        /// <summary>
        /// Dispose resources being used.
        /// 사용되어지고 있는 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스가 삭제되어야 하면 True이고, 그렇지 않으면 False. </param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only when it exists; the
            // base class then releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method for supporting designer- DO NOT use editor to modify contents.
        /// 디자이너 지원에 필요한 메서드입니다.- 편집기로 리소스를 편집하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ResultFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.ClientSize = new System.Drawing.Size(376, 329);
            this.Name = "ResultFileForm";
            this.Text = "수리모형 수위 결과 파일 관리";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion
    }
}
