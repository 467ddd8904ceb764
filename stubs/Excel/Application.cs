// Stand-in for the Excel 2003 interop (Microsoft.Office.Interop.Excel): Application, Workbooks,
// Workbook and Sheets as DRARODORExcel2003 uses them. There is no Excel process: a workbook is an
// .xls file opened into memory with NPOI (HSSF) and written back by Save/SaveAs.
// Written from the project's callers (DRARODORExcel2003).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// 통합 문서를 닫기 전에 발생하는 이벤트의 처리기. Cancel 을 true 로 하면 닫지 않는다.
    /// </summary>
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);

    /// <summary>
    /// 통합 문서 저장 시의 접근 모드
    /// </summary>
    public enum XlSaveAsAccessMode
    {
        /// <summary>접근 모드를 바꾸지 않는다.</summary>
        xlNoChange
    }

    /// <summary>
    /// 열린 통합 문서들을 가진 응용 프로그램. 마지막으로 연 통합 문서가 활성 문서이다.
    /// </summary>
    public class Application
    {
        private readonly Workbooks workbooks;

        /// <summary>
        /// 통합 문서를 닫기 전에 발생한다.
        /// </summary>
        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;

        /// <summary>
        /// 생성자
        /// </summary>
        public Application()
        {
            this.workbooks = new Workbooks(this);
        }

        /// <summary>
        /// 열린 통합 문서들
        /// </summary>
        public Workbooks Workbooks
        {
            get { return this.workbooks; }
        }

        /// <summary>
        /// 활성 통합 문서의 시트들
        /// </summary>
        public Sheets Sheets
        {
            get
            {
                Workbook active = this.workbooks.Active;
                if (active == null)
                    throw new InvalidOperationException("열린 통합 문서가 없습니다.");
                return active.Sheets;
            }
        }

        /// <summary>
        /// 경고 대화 상자를 보일지 여부. 대화 상자는 보이지 않으므로 값만 기억한다.
        /// </summary>
        public bool DisplayAlerts { get; set; } = true;

        /// <summary>
        /// 창을 보일지 여부. 창은 없으므로 값만 기억한다.
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// 열린 통합 문서를 저장하지 않고 모두 닫는다.
        /// </summary>
        public void Quit()
        {
            this.workbooks.Clear();
        }

        /// <summary>
        /// WorkbookBeforeClose 를 발생시키고, 닫기를 취소했으면 true 를 돌려준다.
        /// </summary>
        internal bool OnWorkbookBeforeClose(Workbook book)
        {
            bool cancel = false;
            AppEvents_WorkbookBeforeCloseEventHandler handler = this.WorkbookBeforeClose;
            if (handler != null)
                handler(book, ref cancel);
            return cancel;
        }
    }

    /// <summary>
    /// 열린 통합 문서 모음
    /// </summary>
    public class Workbooks
    {
        private readonly Application application;
        private readonly List<Workbook> books = new List<Workbook>();

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        /// <summary>
        /// 마지막으로 연 통합 문서 (없으면 null)
        /// </summary>
        internal Workbook Active
        {
            get { return this.books.Count == 0 ? null : this.books[this.books.Count - 1]; }
        }

        internal void Remove(Workbook book)
        {
            this.books.Remove(book);
        }

        internal void Clear()
        {
            this.books.Clear();
        }

        /// <summary>
        /// .xls 파일을 열어 활성 통합 문서로 만든다. 첫 인자 뒤의 선택 인자들은 쓰지 않는다.
        /// </summary>
        /// <param name="Filename">열 파일 경로</param>
        /// <returns>연 통합 문서</returns>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format,
            object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin,
            object Delimiter, object Editable, object Notify, object Converter,
            object AddToMru, object Local, object CorruptLoad)
        {
            string fullName = System.IO.Path.GetFullPath(Filename);
            HSSFWorkbook file;
            // 파일 전체를 메모리로 읽으므로 열어 둔 동안에도 파일은 잠기지 않는다.
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(fullName)))
            {
                file = new HSSFWorkbook(stream);
            }
            Workbook book = new Workbook(this.application, file, fullName);
            this.books.Add(book);
            return book;
        }
    }

    /// <summary>
    /// 통합 문서 (.xls 파일 하나)
    /// </summary>
    public class Workbook
    {
        private readonly Application application;
        private readonly HSSFWorkbook file;
        private readonly Sheets sheets;
        private string fullName;

        internal Workbook(Application application, HSSFWorkbook file, string fullName)
        {
            this.application = application;
            this.file = file;
            this.fullName = fullName;
            this.sheets = new Sheets(this);
            this.Saved = true;
        }

        /// <summary>
        /// NPOI 통합 문서
        /// </summary>
        internal HSSFWorkbook File
        {
            get { return this.file; }
        }

        /// <summary>
        /// 통합 문서의 시트들
        /// </summary>
        internal Sheets Sheets
        {
            get { return this.sheets; }
        }

        /// <summary>
        /// 마지막 저장 뒤에 바뀐 것이 없으면 true
        /// </summary>
        public bool Saved { get; set; }

        /// <summary>
        /// 파일의 전체 경로
        /// </summary>
        public string FullName
        {
            get { return this.fullName; }
        }

        /// <summary>
        /// 파일 이름
        /// </summary>
        public string Name
        {
            get { return System.IO.Path.GetFileName(this.fullName); }
        }

        /// <summary>
        /// 파일이 있는 폴더
        /// </summary>
        public string Path
        {
            get { return System.IO.Path.GetDirectoryName(this.fullName); }
        }

        /// <summary>
        /// 연 파일에 저장한다.
        /// </summary>
        public void Save()
        {
            this.Write(this.fullName);
        }

        /// <summary>
        /// 다른 파일에 저장하고, 그 파일을 이 통합 문서의 파일로 삼는다. 첫 인자 뒤의 인자들은 쓰지 않는다.
        /// </summary>
        /// <param name="Filename">저장할 파일 경로</param>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout,
            object Local)
        {
            string target = System.IO.Path.GetFullPath((string)Filename);
            this.Write(target);
            this.fullName = target;
        }

        /// <summary>
        /// 통합 문서를 닫는다. WorkbookBeforeClose 에서 취소하면 닫지 않는다.
        /// </summary>
        /// <param name="SaveChanges">true 면 닫기 전에 저장한다 (Filename 이 있으면 그 파일로).</param>
        /// <param name="Filename">저장할 파일 경로 (선택)</param>
        /// <param name="RouteWorkbook">쓰지 않는다.</param>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (this.application.OnWorkbookBeforeClose(this))
                return;
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                string target = Filename as string;
                this.Write(target == null ? this.fullName : System.IO.Path.GetFullPath(target));
            }
            this.application.Workbooks.Remove(this);
        }

        private void Write(string path)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                this.file.Write(stream);
                System.IO.File.WriteAllBytes(path, stream.ToArray());
            }
            this.Saved = true;
        }
    }

    /// <summary>
    /// 통합 문서의 시트 모음. 번호는 1 부터이다.
    /// </summary>
    public class Sheets : IEnumerable
    {
        private readonly Workbook book;

        internal Sheets(Workbook book)
        {
            this.book = book;
        }

        /// <summary>
        /// 번호(1 부터)나 이름으로 시트를 가져온다.
        /// </summary>
        public object this[object Index]
        {
            get
            {
                HSSFWorkbook file = this.book.File;
                int index;
                if (Index is string)
                {
                    index = file.GetSheetIndex((string)Index);
                    if (index < 0)
                        throw new ArgumentException("시트가 없습니다: " + Index);
                }
                else
                {
                    index = Convert.ToInt32(Index) - 1;
                    if (index < 0 || index >= file.NumberOfSheets)
                        throw new ArgumentOutOfRangeException("Index", Index, "시트 번호가 범위 밖입니다.");
                }
                return new Worksheet(this.book, file.GetSheetAt(index));
            }
        }

        /// <summary>
        /// 시트 수
        /// </summary>
        public int Count
        {
            get { return this.book.File.NumberOfSheets; }
        }

        /// <summary>
        /// 시트들을 순서대로 돌려준다.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            HSSFWorkbook file = this.book.File;
            for (int i = 0; i < file.NumberOfSheets; i++)
                yield return new Worksheet(this.book, file.GetSheetAt(i));
        }
    }
}
