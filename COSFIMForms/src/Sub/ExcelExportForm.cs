/*
 * Lets the user pick which charts of a GraphFormCollection to export, and writes them into a copy
 * of an Excel template with one sheet per chart. Setting GraphFormCollection and then the indexer
 * fills the dialog: DataBinding proposes a folder, a timestamped file name and one checked row per
 * chart. The OK button counts the checked rows, shows the progress form and runs PrintExcelFile on
 * an InternalThread; each chart sheet is filled on the form's thread through Invoke. When the
 * thread's MethodEnded fires, ThreadEnd hides the progress form and closes this dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

using DRARODOR.Excel2003;
using DRARODOR.Process;

using WinForms = System.Windows.Forms;

using COSFIM.Data;
using MethodInvoker = System.Windows.Forms.MethodInvoker;

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// 엑셀 파일 출력하는 화면 기능(새버전)
    /// Version 2.2.4
    /// </summary>
    internal partial class ExcelExportForm : DRARODOR.Forms.BaseForm
    {
        #region 상수/정적 필드 (private const string msgBoxTitle = "엑셀 파일로 출력")

        /// <summary>
        /// 메세지 박스 타이틀
        /// </summary>
        private const string msgBoxTitle = "엑셀 파일로 출력";
        #endregion
        #region 필드 (private List<int> list = new List<int>())

        /// <summary>
        /// 그리드 리스트
        /// </summary>
        private List<int> list = new List<int>();

        #region pForm
        /// <summary>
        /// 프로그레스 바 화면
        /// </summary>
        private ProgressForm pForm = new ProgressForm();
        #endregion
        #region river
        /// <summary>
        /// River 모델
        /// </summary>
        private COSFIM.Data.River river;
        #endregion
        #region graphFormCollection
        /// <summary>
        /// GraphForm 컬렉션
        /// </summary>
        private GraphFormCollection graphFormCollection;
        #endregion
        #region inThread
        /// <summary>
        /// 내부 스레드
        /// </summary>
        private InternalThread inThread;
        #endregion

        #endregion
        #region 생성자 (public ExcelExportForm())

        #region Designer 생성자
        /// <summary>
        /// 생성자
        /// </summary>
        public ExcelExportForm()
        {
            try
            {
                InitializeComponent();
                // Making this form the owner ties the progress form to it, so it stays above the
                // dialog and closes with it.
                this.pForm.Owner = this;
            }
            catch (System.Exception e) { this.TraceWriter(e); }
        }
        #endregion

        #endregion

        #region 방법 (private void DataBinding())

        #region DataBinding
        /// <summary>
        /// 데이터 바인딩
        /// </summary>
        private void DataBinding()
        {
            // Any exception, such as a null graphFormCollection when the collection property was
            // not set before the indexer, goes to TraceWriter and leaves the dialog partly filled.
            try
            {
                //폴더 경로 세팅
                this.txtFilePath.Text = "C:\\COSFIM\\WRKSPACE\\";

                // If river.Mode matches none of the four cases the prefix stays null;
                // concatenating a null string adds nothing, so the name becomes just
                // "(timestamp).xls".
                string fileName = null;

                switch (river.Mode)
                {
                    case ImitationMode.Dam:
                        // In dam mode an OptionData supplies its Name as the prefix, and any other
                        // CurrentData type falls back to the fixed downstream label.
                        if (river.CurrentData is OptionData)
                            fileName = river.CurrentData.Name;
                        else
                            fileName = "댐하류";
                        break;

                    case ImitationMode.Flood:
                        fileName = "홍수분석";
                        break;

                    case ImitationMode.Sync:
                        fileName = "연계운영";
                        break;

                    case ImitationMode.Terminal:
                        fileName = "연속모의";
                        break;
                }

                // The yyyyMMddHHmmss stamp is 14 digits, so a flood run gives a name like 홍수분석(14
                // digits).xls, and exports made in different seconds get distinct names.
                fileName += string.Format("({0}).xls", System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                this.txtFileName.Text = fileName;

                // The check list and the index list are rebuilt together, so row i of checkList
                // pairs with list[i]; PrintExcelFile maps checked rows back to the collection
                // through this pairing.
                this.checkList.Items.Clear();
                this.list.Clear();

                for (var i = 0; i < this.graphFormCollection.Count; i++)
                {
                    var view = this.graphFormCollection[i];
                    // Every chart starts checked, with its ChartTitle as the row text.
                    this.checkList.Items.Add(view.ChartTitle, true);
                    this.list.Add(i);
                }
            }
            catch (System.Exception e) { this.TraceWriter(e); }
        }
        #endregion

        #region PrintExcelFile
        /// <summary>
        /// 엑셀 파일로 출력
        /// </summary>
        private void PrintExcelFile()
        {
            // Locking on the form keeps two PrintExcelFile runs on this instance from writing at
            // the same time.
            lock (this)
            {
                #region 엑셀 파일로 출력
                //생성할 파일명
                string path = null;

                //출력 양식 파일 경로
                var templatePath = "C:\\COSFIM\\GUI\\EXCEL\\출력양식.xls";

                //출력 양식 파일이 존재하지 않으면..
                if (!File.Exists(templatePath))
                {
                    // Without the template nothing is created and path stays null.
                    DRARODOR.Util.InfoMessage("출력양식 파일이 존재하지 않습니다.");
                    return;
                }

                //엑셀 객체
                ExcelObject excelApp = null;
                //엑셀 sheet 객체
                ExcelSheet sheet = null;

                // The output path joins folder and name with one backslash; an empty folder gives
                // LastIndexOf -1, equal to Length - 1, so the bare file name is used. File.Copy
                // without an overwrite flag throws if the target already exists, which lands in
                // the catch below and nulls path.
                try
                {
                    #region GraphForm 컬렉션 생성
                    ///
                    /// GraphForm 컬렉션 생성
                    /// 
                    var list = new List<GraphForm>();

                    // The local list shadows the field: rows are read by position, and
                    // this.list[i] turns a checked row back into its collection index.
                    for (var i = 0; i < this.checkList.Items.Count; i++)
                    {
                        if (this.checkList.GetItemChecked(i))
                            list.Add(this.graphFormCollection[this.list[i]]);
                    }
                    #endregion

                    #region 엑셀 파일로 출력
                    ///
                    /// 엑셀 파일로 출력
                    /// 
                    if (this.txtFilePath.Text.LastIndexOf("\\") == this.txtFilePath.Text.Length - 1)
                        path = this.txtFilePath.Text + this.txtFileName.Text;
                    else
                        path = this.txtFilePath.Text + "\\" + this.txtFileName.Text;

                    //파일 복사
                    File.Copy(templatePath, path);

                    //엑셀 파일 열기
                    excelApp = new ExcelObject(path);

                    #region 엑셀 시트 이름
                    // These three template sheets, plus the evaluation sheet, serve only as copy
                    // sources and are removed after the charts are filled, so the saved workbook
                    // keeps just the copies.
                    string sheet1Name = "댐유역_댐최종",
                    sheet2Name = "수위국최종",
                    sheet3Name = "댐하류_댐최종";
                    #endregion

                    //Progress Bar 증가값
                    var increment = 100 / list.Count;

                    #region GraphForm 순회
                    // Charts are handled last to first, and each fill writes to excelApp[1], where
                    // the fresh copy is expected. The fill runs through Invoke on the form's
                    // thread and blocks this worker until it finishes. Progress uses integer
                    // division: with three charts the increment is 33, so Value goes 34, 67, 100
                    // as i goes 2, 1, 0.
                    for (var i = list.Count - 1; i >= 0; i--)
                    {
                        //뷰
                        var view = list[i];
                        //필러
                        BaseExcelFiller filler = null;

                        //시트 이름 Generating
                        var name = view.Text.Replace(":", "-");

                        // The chart's draw type picks the template sheet and the filler, and the
                        // new sheet is named from view.Text with each ':' turned into '-', a
                        // character Excel does not allow in sheet names. A type outside these five
                        // leaves filler null, so the Fill call throws and the catch ends the whole
                        // export.
                        switch (view.DrawObjectTypeName)
                        {
                            case "Draw.Other.ReservoirDam":
                                excelApp.CopySheet(sheet1Name, name);
                                filler = new DamFiller();
                                break;

                            case "Draw.Other.DelayDam":
                                excelApp.CopySheet(sheet3Name, name);
                                filler = new PowerDamFiller();
                                break;

                            case "Draw.Other.Channel":
                                // Channel, SmallBasin and OBSWL share the water-level template;
                                // IsUpStream chooses between the plain filler and the Hn variant.
                                excelApp.CopySheet(sheet2Name, name);
                                if (view.IsUpStream) filler = new ChannelFiller();
                                else filler = new HnChannelFiller();
                                break;

                            case "Draw.Other.SmallBasin":
                                excelApp.CopySheet(sheet2Name, name);
                                if (view.IsUpStream) filler = new SmallBasinFiller();
                                else filler = new HnSmallBasinFiller();
                                break;

                            case "Draw.Other.OBSWL":
                                excelApp.CopySheet(sheet2Name, name);
                                if (view.IsUpStream) filler = new OBSWLFiller();
                                else filler = new HnOBSWLFiller();
                                break;
                        }

                        //메서드 호출
                        this.Invoke(new MethodInvoker(() =>
                        {
                            //시트 변경
                            sheet = excelApp[1];
                            //데이터 바인딩
                            filler.Fill(sheet, view);

                            //메모리 해제
                            sheet.Dispose();
                        }));

                        //두개 이상인 경우는 프로그레스 바 조절
                        if (list.Count > 1) this.pForm.Value = 100 - (i * increment);
                    }
                    #endregion

                    //불필요한 시트 삭제
                    excelApp.RemoveSheet(sheet1Name);
                    excelApp.RemoveSheet(sheet2Name);
                    excelApp.RemoveSheet(sheet3Name);
                    excelApp.RemoveSheet("평가결과");

                    //엑셀 활성화
                    sheet = excelApp[1];
                    // The first sheet is activated so the saved workbook opens on it.
                    sheet.Activate();
                    //메모리 해제
                    sheet.Dispose();

                    //파일로 저장
                    excelApp.Save();
                    #endregion
                }
                catch (System.Exception e) { this.TraceWriter(e); path = null; }
                finally
                {
                    // Runs on success and failure alike, releasing the Excel object before the
                    // file is opened below.
                    if (excelApp != null) excelApp.Dispose(true);
                }

                #region 파일 보여주기
                //파일이 존재할 시..
                try
                {
                    // A failed export clears path, so only a completed file is opened.
                    if (File.Exists(path)) System.Diagnostics.Process.Start(path);
                }
                catch (Exception)
                {
                    // Process.Start throws when no program is associated with .xls, so this
                    // message is shown instead.
                    // 이 메서드는 내부 스레드에서 돌므로 메시지 창은 창의 스레드에서 띄운다.
                    this.Invoke(new MethodInvoker(() => WinForms.MessageBox.Show("엑셀 프로그램이 설치되어있는 지 확인하세요", msgBoxTitle, WinForms.MessageBoxButtons.OK, WinForms.MessageBoxIcon.Error)));
                }
                #endregion
                #endregion
            }
        }
        #endregion

        #endregion


        #region 이벤트 처리기 (private void ThreadEnd(object sender, EventArgs e))

        #region ThreadEnd
        /// <summary>
        /// 스레드 종료 이벤트
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 인자</param>
        private void ThreadEnd(object sender, EventArgs e)
        {
            // Hiding and closing go through Invoke so they run on the form's thread, whichever
            // thread raises MethodEnded.
            this.Invoke(new MethodInvoker(() =>
            {
                this.pForm.Hide();
                this.Close();
            }));
        }
        #endregion

        #region btnAllCheck_Click
        /// <summary>
        /// [모두 선택하기]버튼 클릭 메서드
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 인자</param>
        private void btnAllCheck_Click(object sender, EventArgs e)
        {
            // Only the check marks change; the row-to-chart mapping in list stays as DataBinding
            // built it.
            for (var i = 0; i < this.checkList.Items.Count; i++)
            {
                this.checkList.SetItemChecked(i, true);
            }
        }
        #endregion

        #region btnAllUncheck_Click
        /// <summary>
        /// [모두 해제하기]버튼 클릭 메서드
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 인자</param>
        private void btnAllUncheck_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < this.checkList.Items.Count; i++)
            {
                this.checkList.SetItemChecked(i, false);
            }
        }
        #endregion

        #region btnDirectory_Click
        /// <summary>
        /// [...]버튼 클릭 메서드
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 인자</param>
        private void btnDirectory_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens at the folder currently typed, and the box changes only when
                // the user confirms with OK.
                this.FolderBrowserDialog1.SelectedPath = this.txtFilePath.Text;

                if (this.FolderBrowserDialog1.ShowDialog() == WinForms.DialogResult.OK)
                    this.txtFilePath.Text = this.FolderBrowserDialog1.SelectedPath;
            }
            catch (System.Exception ex) { this.TraceWriter(ex); }
        }
        #endregion

        #region btnOK_Click
        /// <summary>
        /// [확인]버튼 클릭 이벤트
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 인자</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //총 체크여부
            try
            {
                // Checked rows are counted first so that an empty selection is stopped here,
                // before any thread starts.
                int check = 0;
                for (var i = 0; i < this.checkList.Items.Count; i++)
                {
                    if (this.checkList.GetItemChecked(i))
                        check++;
                }
                if (check == 0)
                {
                    WinForms.MessageBox.Show("하나 이상의 출력 지점을 선택 해주십시오.");
                    return;
                }
                else if (check == 1)
                {
                    // A single chart shows the progress form modelessly, and its bar never moves,
                    // because PrintExcelFile updates Value only when more than one chart is
                    // exported.
                    this.pForm.Text = "엑셀 파일을 출력하고 있습니다..";
                    this.pForm.Show();
                }
                else if (check > 1)
                {
                    this.pForm.Text = "엑셀 파일을 출력하고 있습니다..";
                    // For several charts the progress form is shown with ShowDialog, which shows
                    // it and returns at once, so the export thread starts while it is visible.
                    this.pForm.ShowDialog();
                }

                //스레드가 널이면..
                if (this.inThread == null)
                {
                    // The thread and its MethodEnded subscription are created once; later clicks
                    // only swap Method, so ThreadEnd is never attached twice.
                    this.inThread = new InternalThread(new MethodInvoker(PrintExcelFile));
                    this.inThread.MethodEnded += new EventHandler(ThreadEnd);
                }
                //스레드가 널이 아니면..
                else
                {
                    this.inThread.Method = new MethodInvoker(PrintExcelFile);
                }

                this.inThread.Start();
            }
            catch (System.Exception)
            {
                // Any exception while counting, showing progress or starting the thread ends here
                // in a generic error box.
                WinForms.MessageBox.Show("엑셀 파일로 출력하는 중에 중대한 오류가 발생했습니다.\n잠시 후에 다시 시도하세요.",
                    msgBoxTitle, WinForms.MessageBoxButtons.OK, WinForms.MessageBoxIcon.Error);
            }
        }
        #endregion

        #region btnCancel_Click
        /// <summary>
        /// [취소]버튼 클릭 이벤트
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 인자</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing leaves inThread alone; it is disposed with the form in Dispose.
                this.Close();
            }
            catch (System.Exception ex) { this.TraceWriter(ex); }
        }
        #endregion

        #region txtFileName_Leave
        /// <summary>
        /// txtFileName에 대한 Leave 이벤트 처리기
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 인자</param>
        private void txtFileName_Leave(object sender, EventArgs e)
        {
            try
            {
                // Wired to MouseLeave in the designer. ChangeExtension replaces any extension or
                // appends one, so "result.txt" and "result" both become "result.xls".
                this.txtFileName.Text = System.IO.Path.ChangeExtension(this.txtFileName.Text, ".xls");
            }
            catch (System.Exception ex) { this.TraceWriter(ex); }
        }
        #endregion

        #endregion
        #region 외부 메서드

        #region GraphFormCollection

        /// <summary>
        /// 그래프 폼 컬렉션
        /// </summary>
        internal GraphFormCollection GraphFormCollection
        {
            // Must be set before the indexer, because DataBinding reads this collection while
            // filling the dialog.
            get { return this.graphFormCollection; }
            set { this.graphFormCollection = value; }
        }
        #endregion
        #region index
        /// <summary>
        /// Assigning a River here populates the dialog; a value of another type fails the cast and
        /// goes to TraceWriter, and DataBinding is skipped.
        /// </summary>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get { return base[index]; }
            set
            {
                try
                {
                    base[index] = value;

                    this.river = (Data.River)value;

                    this.DataBinding();
                }
                catch (System.Exception e) { this.TraceWriter(e); }
            }
        }
        #endregion


        #endregion
    }
}
