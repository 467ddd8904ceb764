// Stand-in for FarPoint Spread for Windows Forms 2.5 (FarPoint.Excel): saving the sheets of a
// grid as an Excel 97-2003 (.xls) file, written with NPOI's HSSF. Written from the project's one
// caller (FpSpread.SaveExcel).
using System;
using System.Collections.Generic;
using System.IO;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace FarPoint.Excel
{
    /// <summary>
    /// 엑셀 저장 방식. 이 대체본은 모든 행을 저장한다.
    /// </summary>
    public enum ExcelSaveFlags { SaveAsFiltered }

    /// <summary>
    /// 시트의 자료 셀을 .xls로 쓴다.
    /// </summary>
    internal static class ExcelWriter
    {
        /// <summary>
        /// 시트마다 엑셀 시트 하나: 숫자 값은 숫자로, 확인란은 TRUE/FALSE로, 나머지는 보이는 글자로
        /// 쓰고 병합 셀은 병합한다. 실패하면 false.
        /// </summary>
        internal static bool Save(FpSpread spread, string fileName)
        {
            try
            {
                HSSFWorkbook book = new HSSFWorkbook();
                HashSet<string> names = new HashSet<string>();
                int n = 0;
                foreach (SheetView s in spread.Sheets)
                {
                    n++;
                    string name = WorkbookUtil.CreateSafeSheetName(string.IsNullOrEmpty(s.SheetName) ? "Sheet" + n : s.SheetName);
                    while (!names.Add(name)) name = WorkbookUtil.CreateSafeSheetName(name + "_" + n);
                    ISheet sheet = book.CreateSheet(name);
                    for (int c = 0; c < s.ColumnCount; c++) sheet.SetColumnWidth(c, Math.Min(255 * 256, s.GetColumnWidth(c) * 256 / 7));
                    for (int r = 0; r < s.RowCount; r++)
                    {
                        IRow row = sheet.CreateRow(r);
                        for (int c = 0; c < s.ColumnCount; c++)
                        {
                            object v = s.GetCellValue(r, c);
                            if (v == null) continue;
                            ICell cell = row.CreateCell(c);
                            BaseCellType t = s.GetCellType(r, c);
                            if (t is CheckBoxCellType) cell.SetCellValue(Convert.ToBoolean(v));
                            else if (IsNumber(v) && (t == null || t is NumberCellType || t is PercentCellType || t is TextCellType))
                            {
                                cell.SetCellValue(Convert.ToDouble(v));
                            }
                            else cell.SetCellValue(s.GetCellText(r, c));
                        }
                    }
                    foreach (KeyValuePair<long, CellData> p in s.DataCells.Items)
                    {
                        if (p.Value.RowSpan <= 1 && p.Value.ColumnSpan <= 1) continue;
                        int r = (int)(p.Key >> 32), c = (int)(p.Key & 0xffffffff);
                        sheet.AddMergedRegion(new CellRangeAddress(r, r + p.Value.RowSpan - 1, c, c + p.Value.ColumnSpan - 1));
                    }
                }
                if (book.NumberOfSheets == 0) book.CreateSheet("Sheet1");
                using (FileStream fs = File.Create(fileName)) book.Write(fs);
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message, "FpSpread.SaveExcel");
                return false;
            }
        }

        static bool IsNumber(object v)
        {
            return v is double || v is float || v is decimal || v is int || v is long || v is short || v is byte;
        }
    }
}
