/*
 * Lists, uploads, downloads and deletes the selected water system's flood input (FWI) files stored
 * on a server through Connector. Search fills the sheet. Column 0 holds the ID, 1 the registration
 * date, 2 the note, and 3 the sequence number that download and delete use. Download fetches the
 * selected row into TEMP\temp.ZIP, extracts it into WRKSPACE and raises DownLoadCompleted with the
 * water system's file code. Upload zips the named file and sends it with the water system code and
 * note, then appends a row with the returned sequence number. It is started on an InternalThread
 * but does its work on the UI thread through Invoke.
 */
using System;
using System.ComponentModel;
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
    /// Event data carrying the file code reported after a download.
    /// </summary>
    internal class FileCodeArgs : EventArgs
    {
        private readonly string fileCode;

        public FileCodeArgs( string fileCode )
        {
            this.fileCode = fileCode;
        }

        public string FileCode
        {
            get
            {
                return this.fileCode;
            }
        }
    }

    /// <remarks>
    /// 홍수량 입력파일(*.FWI) 관리 폼
    /// </remarks>
    internal class FWIForm : PrimitiveFileForm
    {
        /// <summary>
        /// Upload time, set just before compressing and shown in the new row's date column.
        /// </summary>
        private DateTime time;
        private IContainer components;

        /// <summary>
        /// Raised after a download is extracted into WRKSPACE.
        /// </summary>
        public event EventHandler<FileCodeArgs> DownLoadCompleted;

        /// <summary>
        /// 생성자
        /// </summary>
        public FWIForm()
        {
            InitializeComponent();

            // The path box cannot be typed into, so its text comes from OnWaterSystemChanged or
            // OnFileOpen.
            this.ComboBox_Type.Enabled = false;
            this.TextBox_FilePath.Enabled = false;
            this.Button_Show.Text = "수행";
            // Controls is looked up by name; if no control named DefaultLabel4 exists, the indexer
            // returns null and the constructor throws.
            this.Controls["DefaultLabel4"].Text = "등록일자";
            this.Sheet_List.ActiveSheet.SetColumnLabel( 0, 0, "아이디" );
            this.Sheet_List.ActiveSheet.SetColumnLabel( 0, 1, "등록일자" );
        }

        /// <summary>
        /// Search 버튼 클릭시 수행
        /// </summary>
        protected override void OnSearch()
        {
            lock( this )
            {
                // The code is padded to two digits (3 becomes "03"), and the picker time is sent
                // as yyyyMMddHH, so minutes are dropped.
                string hyd = this.ComboBox_WaterSystem.SelectedValue.ToString().PadLeft( 2, '0' );
                string etc = this.TextBox_ETC.Text.Trim();
                this.Sheet_List.ActiveSheet.DataSource = Connector.FldFWIFileListDownLoad( hyd, etc, this.DateTimePicker.Value.ToString( "yyyyMMddHH" ) );
            }
        }

        /// <summary>
        /// 수행 버튼 클릭시 수행
        /// </summary>
        protected override void OnShow()
        {
            this.DownLoad();
        }

        /// <summary>
        /// 저장 클릭시 수행
        /// </summary>
        protected override void OnSave()
        {
            lock( this )
            {
                try
                {
                    this.ProgressForm.Text = "파일을 업로드 하고 있습니다.";
                    this.ProgressForm.Show();

                    // The thread and its MethodEnded handler are created once; later saves only
                    // reset the method, so the handler is not attached twice.
                    if( this.InThread == null )
                    {
                        this.InThread = new InternalThread( new MethodInvoker( this.UpLoad ) );
                        this.InThread.MethodEnded += new EventHandler( this.inThread_MethodEnded );
                    }
                    else
                    {
                        this.InThread.Method = new MethodInvoker( this.UpLoad );
                    }

                    this.InThread.Start();
                }
                catch( Exception ex )
                {
                    this.TraceWriter( ex );
                }
            }
        }

        /// <summary>
        /// 삭제 버튼 클릭 시 수행
        /// </summary>
        protected override void OnDelete()
        {
            // Nothing happens until a cell has been clicked, or when the remembered row lies past
            // the current rows, e.g. after rows were removed.
            if( this.CellClickEventArgs == null )
            {
                return;
            }
            if( this.CellClickEventArgs.Row >= this.Sheet_List.ActiveSheet.RowCount )
            {
                return;
            }

            lock( this )
            {
                if( Util.YesNoMessage( "해당 데이터를 정말로 삭제 하시겠습니까?" ) == DialogResult.Yes )
                {
                    // Quotes in the sequence number are doubled before it goes into the delete
                    // statement; the sheet row is removed only after the query call returns.
                    string seqNo = this.Sheet_List.ActiveSheet.Cells[this.CellClickEventArgs.Row, 3].Value.ToString();
                    Connector.SingleUpdateQuery( string.Format( "delete from {0} where SEQNO = '{1}'", "DUBFLDBINFL", seqNo.Replace( "'", "''" ) ) );
                    this.Sheet_List.ActiveSheet.Rows.Remove( this.CellClickEventArgs.Row, 1 );
                }
            }
        }

        /// <summary>
        /// 셀을 클릭 했을때 수행 합니다.
        /// </summary>
        protected override void OnCellClick( CellClickEventArgs e )
        {
            base.OnCellClick( e );
            // The row's note goes into the ETC box, which a later upload sends as HISTORY.
            this.TextBox_ETC.Text = this.Sheet_List.ActiveSheet.Cells[e.Row, 2].Text;
        }

        protected override void OnCellDoubleClick( CellClickEventArgs e )
        {
            base.OnCellDoubleClick( e );
            this.DownLoad();
        }

        protected override void OnWaterSystemChanged()
        {
            base.OnWaterSystemChanged();

            // E.g. file code ABC gives ABC.FWI, a bare name that UpLoad looks for in WRKSPACE.
            this.TextBox_FilePath.Text = this.RiverSet[this.ComboBox_WaterSystem.SelectedIndex].FileCode + ".FWI";
        }

        /// <summary>
        /// 입력할 파일을 선택하기 위해 열기 창을 엽니다.
        /// </summary>
        protected override void OnFileOpen()
        {
            SaveLoadManager manager = new SaveLoadManager();
            manager.InitialDirectory = @"C:\COSFIM\GUI\수리모형";
            manager.Title = "업로드할 파일을 지정 합니다.";
            manager.Filter = "모든 파일(*.*)|*.*";

            if( manager.Load() )
            {
                // The full path is kept; UpLoad uses it as is, while a bare file name is looked
                // for in the WRKSPACE folder.
                this.TextBox_FilePath.Text = manager.FileName;
            }
        }

        /// <summary>
        /// Describes the zip already written to TEMP\temp.ZIP. A failure here is only traced, so a
        /// partly filled object is still returned and sent.
        /// </summary>
        private FldFileData CreateFileData()
        {
            FldFileData fileData = new FldFileData();
            try
            {
                fileData.FilePath = @"C:\COSFIM\GUI\TEMP\temp.ZIP";
                fileData.HYDCD = this.ComboBox_WaterSystem.SelectedValue.ToString().PadLeft( 2, '0' );
                fileData.HISTORY = this.TextBox_ETC.Text.Trim();

            }
            catch( Exception ex )
            {
                this.TraceWriter( ex );
            }
            return fileData;
        }

        private void DownLoad()
        {
            if( this.CellClickEventArgs == null )
            {
                return;
            }

            if( this.CellClickEventArgs.Row >= this.Sheet_List.ActiveSheet.RowCount )
            {
                return;
            }

            lock( this )
            {
                // Every download reuses the same temp zip path before extracting it into WRKSPACE.
                string seqNo = this.Sheet_List.ActiveSheet.Cells[this.CellClickEventArgs.Row, 3].Value.ToString();
                Connector.FldWavFWIFileDownLoad( seqNo, @"C:\COSFIM\GUI\TEMP\temp.ZIP" );
                ZipWrapper.Extract( @"C:\COSFIM\GUI\TEMP\temp.ZIP", @"C:\COSFIM\WRKSPACE\" );
                this.OnDownLoadCompleted();
            }
        }

        protected virtual void OnDownLoadCompleted()
        {
            if( this.DownLoadCompleted != null )
            {
                // The file code comes from the water system selected now, not from the downloaded
                // row.
                this.DownLoadCompleted( this, new FileCodeArgs( RiverSet[this.ComboBox_WaterSystem.SelectedIndex].FileCode ) );
            }
        }

        private void UpLoad()
        {
            // The whole upload runs on the UI thread because it reads text boxes and edits the
            // sheet; Invoke makes the worker thread wait until it ends.
            base.Invoke( new MethodInvoker( delegate()
                {
                    lock( this )
                    {
                        try
                        {
                            // An empty path skips the upload with no message.
                            if( string.IsNullOrEmpty( this.TextBox_FilePath.Text.Trim() ) )
                            {
                                return;
                            }
                            //파일의 업로드 시간으로 지정하기 위함.
                            this.time = DateTime.Now;
                            // If Compress returns false, nothing is sent and no message appears;
                            // any exception shows the failure message.
                            if( ZipWrapper.Compress( new string[] { System.IO.Path.Combine( @"C:\COSFIM\WRKSPACE\", this.TextBox_FilePath.Text ) }, @"C:\COSFIM\GUI\TEMP\temp.ZIP" ) )
                            {
                                //아이디가 반환 됨.
                                string id = Connector.FldWavFWIFileUpLoad( this.CreateFileData() );

                                // An empty sheet, e.g. before any search, gets its four columns
                                // before the first row is added.
                                if( this.Sheet_List.ActiveSheet.RowCount == 0 )
                                {
                                    this.Sheet_List.ActiveSheet.ColumnCount = 4;
                                    this.Sheet_List.ActiveSheet.RowCount = 1;
                                }
                                else
                                {
                                    this.Sheet_List.ActiveSheet.RowCount++;
                                }

                                this.Sheet_List.ActiveSheet.Cells[this.Sheet_List.ActiveSheet.RowCount - 1, 0].Text = Connector.ID;
                                this.Sheet_List.ActiveSheet.Cells[this.Sheet_List.ActiveSheet.RowCount - 1, 1].Text = this.time.ToString( "yyyy/MM/dd HH:mm" );
                                this.Sheet_List.ActiveSheet.Cells[this.Sheet_List.ActiveSheet.RowCount - 1, 2].Text = this.TextBox_ETC.Text.Trim();
                                this.Sheet_List.ActiveSheet.Cells[this.Sheet_List.ActiveSheet.RowCount - 1, 3].Text = id;

                                MessageBox.Show( "파일의 업로드를 완료 했습니다." );
                            }
                        }
                        catch( Exception )
                        {
                            MessageBox.Show( "업로드 실패!" );
                        }
                    }
                } ) );
        }

        private void inThread_MethodEnded( object sender, EventArgs e )
        {
            // Hides the progress form on the UI thread once the worker's method has ended.
            base.Invoke( new MethodInvoker( delegate()
            {
                this.Refresh();
                this.ProgressForm.Hide();
            } ) );
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FWIForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 376, 329 );
            this.Name = "FWIForm";
            this.Text = "입력파일 관리";
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
