using System;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;

namespace DRARODOR.Excel2003
{
    /// <summary>
    /// ExcelObject 의 기본 생성자 부분.
    /// </summary>
    public partial class ExcelObject
    {
        /// <summary>
        /// Excel 응용 프로그램을 만들고, 선택 인자 자리에 넘길 Missing 값을 정하고,
        /// 통합 문서를 닫기 전 이벤트를 연결한다.
        /// </summary>
        private ExcelObject()
        {
            this.MissingValue = Missing.Value;
            this.app = new Excel.Application();
            this.app.WorkbookBeforeClose += new Excel.AppEvents_WorkbookBeforeCloseEventHandler(this.app_WorkbookBeforeClose);
        }
    }
}
