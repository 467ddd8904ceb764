// Stand-in for the Excel 2003 interop (Microsoft.Office.Interop.Excel): Worksheet, Range,
// Interior and Shapes as DRARODORExcel2003 uses them, working on an NPOI (HSSF) sheet: cell values,
// copying, deleting and renaming sheets, merging, borders, fill colour and pictures.
// Written from the project's callers (DRARODORExcel2003).
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// 테두리 두께
    /// </summary>
    public enum XlBorderWeight
    {
        /// <summary>가장 가는 선</summary>
        xlHairline
    }

    /// <summary>
    /// 테두리 색 번호
    /// </summary>
    public enum XlColorIndex
    {
        /// <summary>자동 색</summary>
        xlColorIndexAutomatic
    }

    /// <summary>
    /// 워크시트
    /// </summary>
    public class Worksheet
    {
        private readonly Workbook book;
        private readonly ISheet sheet;

        internal Worksheet(Workbook book, ISheet sheet)
        {
            this.book = book;
            this.sheet = sheet;
        }

        internal Workbook Book
        {
            get { return this.book; }
        }

        internal ISheet Sheet
        {
            get { return this.sheet; }
        }

        private int Index
        {
            get { return this.book.File.GetSheetIndex(this.sheet); }
        }

        /// <summary>
        /// 시트 이름
        /// </summary>
        public string Name
        {
            get { return this.sheet.SheetName; }
            set
            {
                this.book.File.SetSheetName(this.Index, value);
                this.book.Saved = false;
            }
        }

        /// <summary>
        /// 시트 전체의 셀. [행, 열] (1 부터) 로 셀 하나를 얻거나 값을 넣는다.
        /// </summary>
        public Range Cells
        {
            get
            {
                // .xls 시트의 마지막 행은 65535, 마지막 열은 255 (0 부터).
                return new Range(this, 0, 0, 65535, 255);
            }
        }

        /// <summary>
        /// "A1", "A1:C3" 같은 주소나 두 모서리 셀로 범위를 얻는다.
        /// </summary>
        /// <param name="Cell1">주소 문자열이나 모서리 범위</param>
        /// <param name="Cell2">다른 모서리 (선택)</param>
        public Range get_Range(object Cell1, object Cell2)
        {
            Range first = this.ToRange(Cell1);
            Range second = Cell2 is string || Cell2 is Range ? this.ToRange(Cell2) : first;
            return new Range(this,
                Math.Min(first.FirstRow, second.FirstRow), Math.Min(first.FirstColumn, second.FirstColumn),
                Math.Max(first.LastRow, second.LastRow), Math.Max(first.LastColumn, second.LastColumn));
        }

        private Range ToRange(object cell)
        {
            Range range = cell as Range;
            if (range != null)
                return range;
            string address = Convert.ToString(cell, CultureInfo.InvariantCulture).Replace("$", "");
            if (address.Contains(":"))
            {
                CellRangeAddress area = CellRangeAddress.ValueOf(address);
                return new Range(this, area.FirstRow, area.FirstColumn, area.LastRow, area.LastColumn);
            }
            CellReference reference = new CellReference(address);
            return new Range(this, reference.Row, reference.Col, reference.Row, reference.Col);
        }

        /// <summary>
        /// 이 시트를 복사해 Before 시트 앞 (없으면 After 시트 뒤) 에 넣는다.
        /// </summary>
        public void Copy(object Before, object After)
        {
            HSSFWorkbook file = this.book.File;
            Worksheet before = Before as Worksheet;
            Worksheet after = After as Worksheet;
            if (before == null && after == null)
                throw new NotSupportedException("새 통합 문서로의 복사는 지원하지 않습니다.");

            ISheet copy = file.CloneSheet(this.Index);
            int position = before != null ? before.Index : after.Index + 1;
            file.SetSheetOrder(copy.SheetName, position);
            this.book.Saved = false;
        }

        /// <summary>
        /// 이 시트를 활성 시트로 하고 혼자 선택된 상태로 만든다.
        /// </summary>
        public void Activate()
        {
            HSSFWorkbook file = this.book.File;
            int index = this.Index;
            for (int i = 0; i < file.NumberOfSheets; i++)
                file.GetSheetAt(i).IsSelected = i == index;
            file.SetActiveSheet(index);
            file.FirstVisibleTab = Math.Min(file.FirstVisibleTab, index);
        }

        /// <summary>
        /// 이 시트를 통합 문서에서 지운다.
        /// </summary>
        public void Delete()
        {
            HSSFWorkbook file = this.book.File;
            if (file.NumberOfSheets == 1)
                throw new InvalidOperationException("통합 문서에는 시트가 하나 이상 있어야 합니다.");
            file.RemoveSheetAt(this.Index);
            if (file.ActiveSheetIndex >= file.NumberOfSheets)
                file.SetActiveSheet(file.NumberOfSheets - 1);
            this.book.Saved = false;
        }

        /// <summary>
        /// 시트의 그림 모음
        /// </summary>
        public Shapes Shapes
        {
            get { return new Shapes(this); }
        }

        #region 크기 (포인트, 96 DPI 에서 1 픽셀 = 0.75 포인트)
        internal double ColumnWidthPoints(int column)
        {
            return this.sheet.GetColumnWidthInPixels(column) * 0.75;
        }

        internal double RowHeightPoints(int row)
        {
            IRow r = this.sheet.GetRow(row);
            return r != null ? r.HeightInPoints : this.sheet.DefaultRowHeightInPoints;
        }
        #endregion
    }

    /// <summary>
    /// 셀 범위. 행과 열은 안에서 0 부터이다.
    /// </summary>
    public class Range
    {
        private readonly Worksheet worksheet;
        internal readonly int FirstRow;
        internal readonly int FirstColumn;
        internal readonly int LastRow;
        internal readonly int LastColumn;

        internal Range(Worksheet worksheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            this.worksheet = worksheet;
            this.FirstRow = firstRow;
            this.FirstColumn = firstColumn;
            this.LastRow = lastRow;
            this.LastColumn = lastColumn;
        }

        /// <summary>
        /// 범위 안의 셀 하나 ([1, 1] 이 범위의 왼쪽 위). 값을 넣으면 그 셀의 값이 된다.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = this.FirstRow + Convert.ToInt32(RowIndex) - 1;
                int column = this.FirstColumn + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(this.worksheet, row, column, row, column);
            }
            set
            {
                Range cell = (Range)this[RowIndex, ColumnIndex];
                cell.Value2 = value;
            }
        }

        /// <summary>
        /// 값. 셀 하나면 double, string, bool 이나 null 이고, 여러 셀이면 1 부터 시작하는 object[,] 이다.
        /// 2 차원 배열을 넣으면 왼쪽 위부터 채우고, 1 차원 배열은 각 행에, 값 하나는 모든 셀에 넣는다.
        /// 숫자로 읽히는 문자열은 숫자로 넣는다.
        /// </summary>
        public object Value2
        {
            get
            {
                if (this.FirstRow == this.LastRow && this.FirstColumn == this.LastColumn)
                    return Read(this.worksheet.Sheet.GetRow(this.FirstRow)?.GetCell(this.FirstColumn));

                int rows = this.LastRow - this.FirstRow + 1;
                int columns = this.LastColumn - this.FirstColumn + 1;
                object[,] values = (object[,])Array.CreateInstance(typeof(object), new int[] { rows, columns }, new int[] { 1, 1 });
                for (int r = 0; r < rows; r++)
                {
                    IRow row = this.worksheet.Sheet.GetRow(this.FirstRow + r);
                    for (int c = 0; c < columns; c++)
                        values[r + 1, c + 1] = Read(row?.GetCell(this.FirstColumn + c));
                }
                return values;
            }
            set
            {
                Array array = value as Array;
                int rows = this.LastRow - this.FirstRow + 1;
                int columns = this.LastColumn - this.FirstColumn + 1;
                if (array != null && array.Rank == 2)
                {
                    rows = Math.Min(rows, array.GetLength(0));
                    columns = Math.Min(columns, array.GetLength(1));
                }
                else if (array != null)
                {
                    columns = Math.Min(columns, array.Length);
                }

                for (int r = 0; r < rows; r++)
                {
                    for (int c = 0; c < columns; c++)
                    {
                        object v = value;
                        if (array != null && array.Rank == 2)
                            v = array.GetValue(array.GetLowerBound(0) + r, array.GetLowerBound(1) + c);
                        else if (array != null)
                            v = array.GetValue(array.GetLowerBound(0) + c);
                        Write(this.GetCell(this.FirstRow + r, this.FirstColumn + c), v);
                    }
                }
                this.worksheet.Book.Saved = false;
            }
        }

        /// <summary>
        /// 범위를 합친다. Across 가 true 면 행마다 따로 합친다.
        /// </summary>
        public void Merge(object Across)
        {
            ISheet sheet = this.worksheet.Sheet;
            if (Across is bool && (bool)Across)
            {
                for (int r = this.FirstRow; r <= this.LastRow; r++)
                    sheet.AddMergedRegion(new CellRangeAddress(r, r, this.FirstColumn, this.LastColumn));
            }
            else
            {
                sheet.AddMergedRegion(new CellRangeAddress(this.FirstRow, this.LastRow, this.FirstColumn, this.LastColumn));
            }
            this.worksheet.Book.Saved = false;
        }

        /// <summary>
        /// 범위 둘레에 테두리를 긋는다. 선 모양 인자는 받지만 선은 가는 실선 (Hairline) 으로 긋는다.
        /// </summary>
        public object BorderAround(object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, object Color)
        {
            for (int r = this.FirstRow; r <= this.LastRow; r++)
            {
                for (int c = this.FirstColumn; c <= this.LastColumn; c++)
                {
                    bool top = r == this.FirstRow, bottom = r == this.LastRow;
                    bool left = c == this.FirstColumn, right = c == this.LastColumn;
                    if (!(top || bottom || left || right))
                        continue;
                    string key = "border" + (top ? "T" : "") + (bottom ? "B" : "") + (left ? "L" : "") + (right ? "R" : "");
                    this.Restyle(r, c, key, style =>
                    {
                        if (top) style.BorderTop = BorderStyle.Hair;
                        if (bottom) style.BorderBottom = BorderStyle.Hair;
                        if (left) style.BorderLeft = BorderStyle.Hair;
                        if (right) style.BorderRight = BorderStyle.Hair;
                    });
                }
            }
            this.worksheet.Book.Saved = false;
            return true;
        }

        /// <summary>
        /// 셀 바탕
        /// </summary>
        public Interior Interior
        {
            get { return new Interior(this); }
        }

        /// <summary>
        /// 시트 왼쪽 끝에서 범위 왼쪽까지의 거리 (포인트)
        /// </summary>
        public object Left
        {
            get
            {
                double points = 0;
                for (int c = 0; c < this.FirstColumn; c++)
                    points += this.worksheet.ColumnWidthPoints(c);
                return points;
            }
        }

        /// <summary>
        /// 시트 위쪽 끝에서 범위 위쪽까지의 거리 (포인트)
        /// </summary>
        public object Top
        {
            get
            {
                double points = 0;
                for (int r = 0; r < this.FirstRow; r++)
                    points += this.worksheet.RowHeightPoints(r);
                return points;
            }
        }

        #region 셀 읽기, 쓰기
        internal ICell GetCell(int row, int column)
        {
            ISheet sheet = this.worksheet.Sheet;
            IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
            return r.GetCell(column) ?? r.CreateCell(column);
        }

        /// <summary>
        /// 셀 (row, column) 의 스타일을 복사해 고친 스타일로 바꾼다. 같은 원래 스타일과 같은 고침은
        /// 스타일 하나를 같이 쓴다 (.xls 의 스타일 수 제한 때문).
        /// </summary>
        internal void Restyle(int row, int column, string key, Action<ICellStyle> change)
        {
            HSSFWorkbook file = this.worksheet.Book.File;
            ICell cell = this.GetCell(row, column);
            Dictionary<string, ICellStyle> cache = StyleCache(file);
            string cacheKey = cell.CellStyle.Index + "/" + key;
            ICellStyle style;
            if (!cache.TryGetValue(cacheKey, out style))
            {
                style = file.CreateCellStyle();
                style.CloneStyleFrom(cell.CellStyle);
                change(style);
                cache[cacheKey] = style;
            }
            cell.CellStyle = style;
        }

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<HSSFWorkbook, Dictionary<string, ICellStyle>> styles =
            new System.Runtime.CompilerServices.ConditionalWeakTable<HSSFWorkbook, Dictionary<string, ICellStyle>>();

        private static Dictionary<string, ICellStyle> StyleCache(HSSFWorkbook file)
        {
            return styles.GetOrCreateValue(file);
        }

        private static object Read(ICell cell)
        {
            if (cell == null)
                return null;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    return cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }

        private static void Write(ICell cell, object value)
        {
            double number;
            if (value == null)
                cell.SetBlank();
            else if (value is string)
            {
                string text = (string)value;
                // 셀에 입력한 것처럼, 숫자로 읽히는 문자열은 숫자가 된다.
                if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    cell.SetCellValue(number);
                else
                    cell.SetCellValue(text);
            }
            else if (value is bool)
                cell.SetCellValue((bool)value);
            else if (value is DateTime)
                cell.SetCellValue(((DateTime)value).ToOADate());
            else if (value is IConvertible && !(value is char))
                cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            else
                cell.SetCellValue(value.ToString());
        }
        #endregion
    }

    /// <summary>
    /// 셀 바탕. ColorIndex 는 통합 문서 색표의 번호 (1 부터) 이다.
    /// </summary>
    public class Interior
    {
        private readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        /// <summary>
        /// 바탕색 번호. 넣으면 범위의 모든 셀을 그 색으로 칠한다.
        /// </summary>
        public object ColorIndex
        {
            get
            {
                ICell cell = this.range.GetCell(this.range.FirstRow, this.range.FirstColumn);
                return cell.CellStyle.FillPattern == FillPattern.SolidForeground ? (object)(cell.CellStyle.FillForegroundColor - 7) : null;
            }
            set
            {
                // 색표 번호 1 은 .xls 색표의 8 번이다.
                short color = (short)(Convert.ToInt32(value) + 7);
                for (int r = this.range.FirstRow; r <= this.range.LastRow; r++)
                {
                    for (int c = this.range.FirstColumn; c <= this.range.LastColumn; c++)
                    {
                        this.range.Restyle(r, c, "fill" + color, style =>
                        {
                            style.FillForegroundColor = color;
                            style.FillPattern = FillPattern.SolidForeground;
                        });
                    }
                }
            }
        }
    }

    /// <summary>
    /// 시트의 그림 모음
    /// </summary>
    public class Shapes
    {
        private readonly Worksheet worksheet;

        internal Shapes(Worksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        /// <summary>
        /// 그림 파일을 시트의 (Left, Top) 포인트 위치에 Width x Height 포인트 크기로 넣는다.
        /// 그림은 늘 문서 안에 저장한다 (LinkToFile, SaveWithDocument 는 쓰지 않는다).
        /// </summary>
        public void AddPicture(string Filename, Microsoft.Office.Core.MsoTriState LinkToFile, Microsoft.Office.Core.MsoTriState SaveWithDocument,
            float Left, float Top, float Width, float Height)
        {
            byte[] data = File.ReadAllBytes(Filename);
            PictureType type = PictureType.PNG;
            if (data.Length > 2 && data[0] == 0xFF && data[1] == 0xD8)
                type = PictureType.JPEG;
            else if (!(data.Length > 4 && data[0] == 0x89 && data[1] == 0x50 && data[2] == 0x4E && data[3] == 0x47))
            {
                // PNG, JPEG 이 아닌 그림은 PNG 로 바꾸어 넣는다.
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(Filename))
                using (MemoryStream png = new MemoryStream())
                {
                    image.Save(png, ImageFormat.Png);
                    data = png.ToArray();
                }
            }

            HSSFWorkbook file = this.worksheet.Book.File;
            ISheet sheet = this.worksheet.Sheet;
            int picture = file.AddPicture(data, type);

            int col1, dx1, col2, dx2, row1, dy1, row2, dy2;
            this.Column(Left, out col1, out dx1);
            this.Column(Left + Width, out col2, out dx2);
            this.Row(Top, out row1, out dy1);
            this.Row(Top + Height, out row2, out dy2);
            HSSFClientAnchor anchor = new HSSFClientAnchor(dx1, dy1, dx2, dy2, col1, row1, col2, row2);
            anchor.AnchorType = AnchorType.MoveDontResize;

            IDrawing drawing = sheet.DrawingPatriarch ?? sheet.CreateDrawingPatriarch();
            drawing.CreatePicture(anchor, picture);
            this.worksheet.Book.Saved = false;
        }

        /// <summary>
        /// 포인트 위치를 열 번호와 열 안의 위치 (열 너비의 1/1024 단위) 로 바꾼다.
        /// </summary>
        private void Column(double points, out int column, out int offset)
        {
            column = 0;
            double width = this.worksheet.ColumnWidthPoints(0);
            while (points >= width && width > 0 && column < 255)
            {
                points -= width;
                column++;
                width = this.worksheet.ColumnWidthPoints(column);
            }
            offset = width > 0 ? (int)Math.Min(1023, Math.Round(points / width * 1024)) : 0;
        }

        /// <summary>
        /// 포인트 위치를 행 번호와 행 안의 위치 (행 높이의 1/256 단위) 로 바꾼다.
        /// </summary>
        private void Row(double points, out int row, out int offset)
        {
            row = 0;
            double height = this.worksheet.RowHeightPoints(0);
            while (points >= height && height > 0 && row < 65535)
            {
                points -= height;
                row++;
                height = this.worksheet.RowHeightPoints(row);
            }
            offset = height > 0 ? (int)Math.Min(255, Math.Round(points / height * 256)) : 0;
        }
    }
}

namespace Microsoft.Office.Core
{
    /// <summary>
    /// Office 의 세 값 (참, 거짓, 섞임) 논리값
    /// </summary>
    public enum MsoTriState
    {
        /// <summary>거짓</summary>
        msoFalse,
        /// <summary>참</summary>
        msoTrue
    }
}
