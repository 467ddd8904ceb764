/*
 * Manages attachment files through a data provider in a grid-based form: it lists entries by date
 * and note, downloads and opens one, uploads a chosen file and deletes a row. Setting the indexer
 * supplies the provider and fills the user sheet and the save and delete permissions, so it must
 * happen before the search, show, save or delete handlers use the connector. Clicking a row
 * records its event arguments, which OnShow and OnDelete read later. OnFileOpen records the local
 * path that UpLoad needs. Uploads and downloads both go through one temp zip path, and OnSave runs
 * UpLoad on a reused worker thread whose end hides the progress form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using COSFIM;
using FarPoint.Win.Spread;

namespace MessageMgr
{
    public class MessageFileForm : DRARODOR.Forms.BaseFileForm
    {
        /// <summary>
        /// Both the upload and the download write to this one zip path, so each run overwrites
        /// whatever the previous one left there.
        /// </summary>
        internal const string ZipFIleName = @"C:\COSFIM\GUI\TEMP\temp.ZIP";

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MessageFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 329);
            this.Name = "MessageFileForm";
            this.Text = "첨부파일 관리";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Shown by OnSave before the worker starts and hidden again by ThreadEnd.
        /// </summary>
        private COSFIM.ProgressForm pForm = new ProgressForm();
        /// <summary>
        /// Created on the first save and afterwards reused with its Method replaced, so the
        /// MethodEnded handler is attached only once.
        /// </summary>
        private DRARODOR.Process.InternalThread inThread;


        /// <summary>
        /// Assigned only in the indexer setter and null until then.
        /// </summary>
        COSFIM.Provider.BaseProvider connector;

        public MessageFileForm()
        {
            InitializeComponent();

            // The label and the grid's column 1 header both name the registration date.
            this.Controls["DefaultLabel4"].Text = "등록일자";

            Sheet_List.ActiveSheet.SetColumnLabel(0, 1, "등록일자");

            //초기 콤보 설정
            ComboBox_Type.Enabled = false;
            ComboBox_WaterSystem.Enabled = false;
        }

        private string currentFilePath;
        private CellClickEventArgs cellClickEventArgs;
        protected override void OnCellClick(FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Kept so that OnShow and OnDelete act on the row clicked last.
            this.cellClickEventArgs = e;
            // 목록의 이름은 올릴 파일이 아니므로, 파일 열기로 고른 파일을 잊는다.
            this.currentFilePath = null;
            // Column 0 holds the file name and column 2 the note, matching the cells UpLoad fills
            // for a new row.
            string fileName = Sheet_List.ActiveSheet.Cells[e.Row, 0].Text;
            this.TextBox_FilePath.Text = fileName;
            this.TextBox_ETC.Text = Sheet_List.ActiveSheet.Cells[e.Row, 2].Text;
        }

        /// <summary>
        /// 파일을 오픈하는 역활을 한다
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellDoubleClick(FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Running the click handler first records this row, so OnShow opens the row under the
            // cursor.
            this.OnCellClick(e);
            OnShow();
        }

        protected override void  DataBinding()
        {
            // Rows 0 to 2 of column 2 in the user sheet receive the provider's ID, Name and ORG.
            Sheet_User .ActiveSheet.Cells[0, 2].Value = this.connector.ID ;
            Sheet_User.ActiveSheet.Cells[1, 2].Value = connector.Name ;
            Sheet_User.ActiveSheet.Cells[2, 2].Value = connector.ORG ;

            // 권한이 있으면, 수정 가능
            this.Button_Save.Enabled = this.connector.IsPower();
            // The same IsPower result turns both Save and Delete on or off.
            this.Button_Delete.Enabled = this.connector.IsPower();
        }

        protected override void OnSearch()
        {
            lock (this)
            {
                // The picker value is formatted as twelve digits (year, month, day, hour, minute)
                // and passed with the note text as the second filter, and the result replaces the
                // grid's data source.
                this.Sheet_List.ActiveSheet.DataSource = connector.AddSenarioFileListDownLoad(this.DateTimePicker.Value.ToString("yyyyMMddHHmm"), TextBox_ETC.Text);
            }
        }

        protected override void OnShow()
        {
            if (this.cellClickEventArgs == null) return;

            // Column 3, where UpLoad writes the sequence number, is passed as the download key.
            // Column 0's text, the file name, is joined to the temp folder to give the file
            // launched after extraction.
            string fileName = Sheet_List.ActiveSheet.Cells[cellClickEventArgs.Row, 3].Text;
            string seqNo = Sheet_List.ActiveSheet.Cells[cellClickEventArgs.Row, 0].Text;

            string filePath = @"C:\COSFIM\GUI\TEMP\" + seqNo;
            // A name containing "..\" resolves outside the temp folder, so the method returns
            // before downloading anything.
            if (!IsInsideFolder(filePath, @"C:\COSFIM\GUI\TEMP\")) return;

            connector.AddSenarioFileDownLoad(fileName, ZipFIleName);
            DRARODOR.Compress.ZipWrapper.Extract(ZipFIleName, @"C:\COSFIM\GUI\TEMP\");
            // [2012/09/12] COSFIM 설치환경 (XP도 Vista도 ) 에서 MSOffice 2010 이하일 경우 아래 사용할 경우 에러.
            try
            {
                // Opens the extracted file with its associated program. If that throws,
                // ShellExecute is tried and the first exception is traced, and any error from the
                // fallback is ignored.
                System.Diagnostics.Process.Start(filePath);
            }
            catch (Exception ex)
            {
                try
                {
                    DRARODOR.Util.ShellExecute(filePath);
                    this.TraceWriter(ex);
                }
                catch( Exception) { }
            }
        }

        protected override void OnSave()
        {
            lock (this)
            {
                try
                {
                    this.pForm.Text = "파일을 업로드 하고 있습니다.";
                    this.pForm.Show();
                    if (this.inThread == null)
                    {
                        this.inThread = new DRARODOR.Process.InternalThread(new System.Windows.Forms.MethodInvoker(this.UpLoad));
                        this.inThread.MethodEnded += new EventHandler(this.ThreadEnd);
                    }
                    else
                    {
                        // On later saves only the delegate is swapped, so the MethodEnded
                        // subscription made above is kept.
                        this.inThread.Method = new System.Windows.Forms.MethodInvoker(this.UpLoad);
                    }
                    this.inThread.Start();
                }
                catch (Exception e)
                {
                    // A failure while showing the progress form or starting the thread is only
                    // traced.
                    this.TraceWriter(e);
                }
            }
        }

        /// <summary>
        /// GetFullPath resolves relative segments before the prefix test, so
        /// C:\COSFIM\GUI\TEMP\..\x becomes C:\COSFIM\GUI\x and fails. Paths that make GetFullPath
        /// throw also give false.
        /// </summary>
        private static bool IsInsideFolder(string path, string folder)
        {
            try
            {
                string full = Path.GetFullPath(path);
                string root = Path.GetFullPath(folder);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes so the value stays inside a quoted SQL literal, for example
            // O'Neil becomes O''Neil. A null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private void UpLoad()
        {
            // The whole upload runs on the UI thread through Invoke because it reads text boxes,
            // edits the grid and shows message boxes.
            this.Invoke(new MethodInvoker(() => {
                lock (this)
                {
                    try
                    {
                        // Both a displayed name and a path chosen in OnFileOpen are required, and
                        // clicking a list row clears the path.
                        if (string.IsNullOrEmpty(TextBox_FilePath.Text.Trim()) || string.IsNullOrEmpty(currentFilePath))
                            return;

                        string SEQNO = this.connector.CreateAddSenarioSeqNo();
                        // The row is inserted before compressing and uploading. REGDT takes the
                        // current clock in the twelve-digit format, and FLNM takes only the name
                        // part of the text box.
                        string query = string.Format("insert into {0}(SEQNO, HISTORY, REGDT, USRID, FLNM) values('{1}', '{2}', '{3}', '{4}', '{5}')"
                            , "DUBIMTATTACHBINFL", EscapeSql(SEQNO), EscapeSql(TextBox_ETC.Text), DateTime.Now.ToString("yyyyMMddHHmm"), EscapeSql(this.connector.ID), EscapeSql(System.IO.Path.GetFileName(TextBox_FilePath.Text)));
                        this.connector.SingleUpdateQuery(query);

                        if (DRARODOR.Compress.ZipWrapper.Compress(new string[] { currentFilePath }, ZipFIleName))
                        {
                            // 파일의 크기 확인
                            FileInfo fileInfo = new FileInfo(ZipFIleName);
                            // 3145728 bytes is 3 × 1024 × 1024, the 3 MB limit. It is checked
                            // against the compressed zip, and exceeding it deletes the row just
                            // inserted.
                            if (fileInfo.Length > 3145728)
                            {
                                MessageBox.Show("파일의 용량이 3MB 이상 입니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                query = string.Format("delete from {0} where SEQNO = '{1}'", "DUBIMTATTACHBINFL", EscapeSql(SEQNO));
                                this.connector.SingleUpdateQuery(query);
                                return;
                            }

                            connector.AddSenarioFileUpLoad(SEQNO, ZipFIleName);

                            // An empty sheet first gets four columns so that the four cells
                            // written below exist.
                            if (Sheet_List.ActiveSheet.RowCount == 0)
                            {
                                Sheet_List.ActiveSheet.ColumnCount = 4;
                                Sheet_List.ActiveSheet.RowCount = 1;
                            }
                            else
                            {
                                Sheet_List.ActiveSheet.RowCount += 1;
                            }

                            Sheet_List.ActiveSheet.Cells[Sheet_List.ActiveSheet.RowCount - 1, 0].Text = TextBox_FilePath.Text.Trim();
                            // The grid shows the picker's date, not the clock time stored in
                            // REGDT.
                            Sheet_List.ActiveSheet.Cells[Sheet_List.ActiveSheet.RowCount - 1, 1].Text = DateTimePicker.Value.ToString("yyyy/MM/dd HH:mm");
                            Sheet_List.ActiveSheet.Cells[Sheet_List.ActiveSheet.RowCount - 1, 2].Text = TextBox_ETC.Text.Trim();
                            Sheet_List.ActiveSheet.Cells[Sheet_List.ActiveSheet.RowCount - 1, 3].Text = SEQNO;

                            MessageBox.Show("파일의 업로드를 완료 했습니다.");
                        }
                        else
                        {
                            // 압축하지 못해 올린 파일이 없으면 위에서 넣은 행을 지운다.
                            this.connector.SingleUpdateQuery("delete from DUBIMTATTACHBINFL where SEQNO = ?", SEQNO);
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception in the upload steps ends in this single message.
                        MessageBox.Show("업로드 실패!");
                    }
                }
            }));
        }

        private void ThreadEnd(object sender, EventArgs e)
        {
            // The form and the progress form are UI objects, so the refresh and the hide are
            // marshalled onto the UI thread.
            this.Invoke(new System.Windows.Forms.MethodInvoker(() => {
                this.Refresh();
                this.pForm.Hide();
            }));
        }

        protected override void OnDelete()
        {
            if (this.cellClickEventArgs == null) return;
            // Stops when the stored row index is past the current row count, for example after the
            // last row has been removed.
            if (cellClickEventArgs.Row >= Sheet_List.ActiveSheet.RowCount) return;

            lock (this)
            {
                if (DRARODOR.Util.YesNoMessage("해당 데이터를 정말로 삭제 하시겠습니까?") == DialogResult.Yes)
                {
                    // Column 3 holds the SEQNO key. The database row is deleted first, then the
                    // grid row.
                    string seqNo = Sheet_List.ActiveSheet.Cells[cellClickEventArgs.Row, 3].Text;
                    this.connector.SingleUpdateQuery(string.Format("delete from {0} where SEQNO = '{1}'", "DUBIMTATTACHBINFL", EscapeSql(seqNo)));
                    Sheet_List.ActiveSheet.Rows.Remove(cellClickEventArgs.Row, 1);
                }
            }
        }

        protected override void OnFileOpen()
        {
            DRARODOR.SaveLoadManager manager = new DRARODOR.SaveLoadManager();
            manager.Title = "업로드할 파일을 지정 합니다.";
            manager.Filter = "모든 파일(*.*)|*.*";
            if (manager.Load())
            {
                // The full path is kept for compression in UpLoad, while the text box holds only
                // the name.
                this.currentFilePath = manager.FileName;

                // 풀 패스 이름이 너무 길어 파일명만 적용시킨 경우.
                TextBox_FilePath.Text = Path.GetFileName(manager.FileName);
            }
        }

        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = value;
                // The connector is set before DataBinding, which reads it at once. A value that is
                // not a BaseProvider leaves connector null.
                connector = value as COSFIM.Provider.BaseProvider;
                this.DataBinding();
            }
        }
    }
}
