// Stand-in for FarPoint Spread for Windows Forms 2.5: cells, rows, columns, headers, styles,
// enums and event arguments of FarPoint.Win, FarPoint.Win.Spread and FarPoint.Win.Spread.Model.
// Written from how the project's callers use it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win
{
    /// <summary>
    /// 콤보 단추의 위치.
    /// </summary>
    public enum ButtonAlign { Right, Left }

    /// <summary>
    /// 선택 단추를 늘어놓는 방향.
    /// </summary>
    public enum RadioOrientation { Horizontal }

    /// <summary>
    /// 두 줄 테두리. 머리글 셀 아래에 두 줄을 긋는다.
    /// </summary>
    public class DoubleLineBorder
    {
        internal readonly Color Color;

        public DoubleLineBorder(Color color)
        {
            Color = color;
        }
    }
}

namespace FarPoint.Win.Spread.Model
{
    /// <summary>
    /// 셀 영역(시작 행, 시작 열, 행 수, 열 수).
    /// </summary>
    public class CellRange
    {
        public CellRange(int row, int column, int rowCount, int columnCount)
        {
            Row = row;
            Column = column;
            RowCount = rowCount;
            ColumnCount = columnCount;
        }

        public int Row { get; }
        public int Column { get; }
        public int RowCount { get; }
        public int ColumnCount { get; }
    }

    /// <summary>
    /// 셀 참조 표기법. 설정만 된다.
    /// </summary>
    public enum ReferenceStyle { Default, A1, R1C1 }

    /// <summary>
    /// 열 머리글의 정렬 표시.
    /// </summary>
    public enum SortIndicator { None, Ascending, Descending }
}

namespace FarPoint.Win.Spread
{
    #region 열거형
    public enum CellHorizontalAlignment { General, Left, Center, Right }
    public enum CellVerticalAlignment { Top, Center }
    public enum ScrollBarPolicy { AsNeeded, Never, Always }
    public enum DefaultSkins { Classic2 }
    public enum TabStripPolicy { AsNeeded, Always, Never }
    public enum SelectionBlockOptions { Cells }
    public enum HeaderAutoText { Letters, Blank }
    public enum FillDirection { Right, Down }
    public enum ClipboardOptions { NoHeaders }
    public enum SplitBoxPolicy { Never }
    public enum OperationMode { Normal, ReadOnly }
    #endregion

    #region 스타일
    /// <summary>
    /// 머리글이나 시트의 기본 스타일.
    /// </summary>
    public class StyleInfo
    {
        internal readonly StyleData Data = new StyleData();

        public Color BackColor { get { return Data.BackColor; } set { Data.BackColor = value; } }
        public Color ForeColor { get { return Data.ForeColor; } set { Data.ForeColor = value; } }
        public Font Font { get { return Data.Font; } set { Data.Font = value; } }
        public bool Locked { get { return Data.Locked ?? false; } set { Data.Locked = value; } }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get { return Data.HAlign ?? CellHorizontalAlignment.General; }
            set { Data.HAlign = value; }
        }

        public CellVerticalAlignment VerticalAlignment
        {
            get { return Data.VAlign ?? CellVerticalAlignment.Center; }
            set { Data.VAlign = value; }
        }

        /// <summary>
        /// 부모 스타일 이름. 설정만 된다.
        /// </summary>
        public string Parent { get; set; }
    }

    /// <summary>
    /// 말풍선 모양. 설정만 된다.
    /// </summary>
    public class TipAppearance
    {
        public TipAppearance() { }

        public TipAppearance(Font font, Color foreColor, Color backColor)
        {
            Font = font;
            ForeColor = foreColor;
            BackColor = backColor;
        }

        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
    }

    /// <summary>
    /// 셀을 그릴 때 쓰는 색과 글꼴.
    /// </summary>
    public class Appearance
    {
        internal Color BackColor;
        internal Color ForeColor;
        internal Font Font;
        internal StringAlignment HAlign;
        internal StringAlignment VAlign;
    }

    /// <summary>
    /// 짝수 또는 홀수 행의 스타일.
    /// </summary>
    public class AlternatingRow
    {
        readonly SheetView sheet;
        readonly StyleData data;

        internal AlternatingRow(SheetView sheet, StyleData data)
        {
            this.sheet = sheet;
            this.data = data;
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get { return data.HAlign ?? CellHorizontalAlignment.General; }
            set { data.HAlign = value; sheet.NotifyPaint(); }
        }

        public CellVerticalAlignment VerticalAlignment
        {
            get { return data.VAlign ?? CellVerticalAlignment.Center; }
            set { data.VAlign = value; sheet.NotifyPaint(); }
        }

        public Color BackColor
        {
            get { return data.BackColor; }
            set { data.BackColor = value; sheet.NotifyPaint(); }
        }
    }

    /// <summary>
    /// 교대 행 스타일 두 개.
    /// </summary>
    public class AlternatingRows
    {
        readonly SheetView sheet;

        internal AlternatingRows(SheetView sheet) { this.sheet = sheet; }

        public AlternatingRow this[int index] { get { return Get(index); } }

        public AlternatingRow Get(int index)
        {
            // index & 1 folds every index onto two styles, so index 2 gives the same style as 0
            // and -1 the same as 1, whereas the library can cycle through more than two
            // alternating styles.
            return new AlternatingRow(sheet, sheet.Alternating[index & 1]);
        }
    }
    #endregion

    #region 셀
    /// <summary>
    /// 자료 영역 또는 머리글 영역의 셀 하나.
    /// </summary>
    public class Cell
    {
        readonly SheetView sheet;
        readonly AreaKind area;
        readonly int row;
        readonly int column;

        internal Cell(SheetView sheet, AreaKind area, int row, int column)
        {
            this.sheet = sheet;
            this.area = area;
            this.row = row;
            this.column = column;
        }

        CellData Data { get { return sheet.Store(area).Get(row, column, true); } }
        CellData Peek { get { return sheet.Store(area).Get(row, column, false); } }

        void Changed(bool layout)
        {
            if (layout || area != AreaKind.Data) sheet.NotifyLayout();
            else sheet.NotifyPaint();
        }

        public object Value
        {
            get
            {
                if (area == AreaKind.Data) return sheet.GetCellValue(row, column);
                CellData d = Peek;
                return d == null ? null : d.Value;
            }
            set
            {
                if (area == AreaKind.Data) sheet.SetCellValue(row, column, value);
                else { Data.Value = value; Changed(true); }
            }
        }

        /// <summary>
        /// 셀 종류에 맞게 만든 글자. 넣으면 셀 종류에 맞게 값으로 바꾼다.
        /// </summary>
        public string Text
        {
            get
            {
                if (area == AreaKind.Data) return sheet.GetCellText(row, column);
                return sheet.HeaderText(area, row, column);
            }
            set
            {
                if (area != AreaKind.Data) { Value = value; return; }
                BaseCellType t = sheet.GetCellType(row, column);
                sheet.SetCellValue(row, column, t != null ? t.Parse(value) : value);
            }
        }

        public bool Locked
        {
            get { return area == AreaKind.Data ? sheet.GetLocked(row, column) : (Peek?.Locked ?? false); }
            set { Data.Locked = value; Changed(false); }
        }

        public Color BackColor
        {
            get { return Peek?.BackColor ?? Color.Empty; }
            set { Data.BackColor = value; Changed(false); }
        }

        public Color ForeColor
        {
            get { return Peek?.ForeColor ?? Color.Empty; }
            set { Data.ForeColor = value; Changed(false); }
        }

        public Font Font
        {
            get { return Peek?.Font; }
            set { Data.Font = value; Changed(false); }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get { return Peek?.HAlign ?? CellHorizontalAlignment.General; }
            set { Data.HAlign = value; Changed(false); }
        }

        public CellVerticalAlignment VerticalAlignment
        {
            get { return Peek?.VAlign ?? CellVerticalAlignment.Center; }
            set { Data.VAlign = value; Changed(false); }
        }

        public BaseCellType CellType
        {
            get { return area == AreaKind.Data ? sheet.GetCellType(row, column) : Peek?.CellType; }
            set { Data.CellType = value; Changed(true); }
        }

        public int ColumnSpan
        {
            get { return Peek?.ColumnSpan ?? 1; }
            set { Data.ColumnSpan = Math.Max(1, value); Changed(true); }
        }

        public int RowSpan
        {
            get { return Peek?.RowSpan ?? 1; }
            set { Data.RowSpan = Math.Max(1, value); Changed(true); }
        }

        /// <summary>
        /// 셀 메모. 마우스를 올리면 말풍선으로 보인다.
        /// </summary>
        public string Note
        {
            get { return Peek?.Note; }
            set { Data.Note = value; }
        }

        public object Tag
        {
            get { return Peek?.Tag; }
            set { Data.Tag = value; }
        }

        public DoubleLineBorder Border
        {
            get { return Peek?.Border; }
            set { Data.Border = value; Changed(false); }
        }

        /// <summary>
        /// 입력 해석 형식. 설정만 된다.
        /// </summary>
        public string ParseFormatString
        {
            get { return Peek?.ParseFormatString; }
            set { Data.ParseFormatString = value; }
        }

        /// <summary>
        /// 입력 해석용 형식 정보(NumberFormatInfo 등). 설정만 된다.
        /// </summary>
        public object ParseFormatInfo
        {
            get { return Peek?.ParseFormatInfo; }
            set { Data.ParseFormatInfo = value; }
        }
    }

    /// <summary>
    /// 한 영역의 셀 목록.
    /// </summary>
    public class Cells
    {
        readonly SheetView sheet;
        readonly AreaKind area;

        internal Cells(SheetView sheet, AreaKind area)
        {
            this.sheet = sheet;
            this.area = area;
        }

        public Cell this[int row, int column] { get { return Get(row, column); } }

        public Cell Get(int row, int column)
        {
            return new Cell(sheet, area, row, column);
        }
    }
    #endregion

    #region 행과 열
    /// <summary>
    /// 열 하나(또는 Default, 또는 여러 열).
    /// </summary>
    public class Column
    {
        readonly SheetView sheet;
        readonly AreaKind area;
        readonly int index;
        readonly int count;

        internal Column(SheetView sheet, AreaKind area, int index, int count)
        {
            this.sheet = sheet;
            this.area = area;
            this.index = index;
            this.count = count;
        }

        LineList List { get { return area == AreaKind.RowHeader ? sheet.HeaderColumns : sheet.DataColumns; } }
        LineData Peek { get { return index < 0 ? List.Default : List.Get(index, false); } }

        void Set(Action<LineData> action, bool layout)
        {
            if (index < 0) action(List.Default);
            else for (int i = index; i < index + count; i++) action(List.Get(i, true));
            if (layout) sheet.NotifyLayout(); else sheet.NotifyPaint();
        }

        public int Index { get { return index; } }

        public float Width
        {
            get { return index < 0 ? List.DefaultSize : List.Size(index); }
            set { Set(d => d.Size = (int)Math.Round(value), true); }
        }

        /// <summary>
        /// 열 머리글 마지막 행의 글자.
        /// </summary>
        public string Label
        {
            get { return sheet.GetColumnLabel(sheet.HeaderRowCount - 1, index); }
            set { sheet.SetColumnLabel(sheet.HeaderRowCount - 1, index, value); }
        }

        public BaseCellType CellType
        {
            get { return Peek?.CellType; }
            set { Set(d => d.CellType = value, true); }
        }

        public bool Resizable
        {
            get { return Peek?.Resizable ?? true; }
            set { Set(d => d.Resizable = value, true); }
        }

        public bool Visible
        {
            get { return Peek?.Visible ?? true; }
            set { Set(d => d.Visible = value, true); }
        }

        public bool Locked
        {
            get { return Peek?.Locked ?? false; }
            set { Set(d => d.Locked = value, false); }
        }

        public Color ForeColor
        {
            get { return Peek?.ForeColor ?? Color.Empty; }
            set { Set(d => d.ForeColor = value, false); }
        }

        public Color BackColor
        {
            get { return Peek?.BackColor ?? Color.Empty; }
            set { Set(d => d.BackColor = value, false); }
        }

        public Font Font
        {
            get { return Peek?.Font; }
            set { Set(d => d.Font = value, false); }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get { return Peek?.HAlign ?? CellHorizontalAlignment.General; }
            set { Set(d => d.HAlign = value, false); }
        }

        public CellVerticalAlignment VerticalAlignment
        {
            get { return Peek?.VAlign ?? CellVerticalAlignment.Center; }
            set { Set(d => d.VAlign = value, false); }
        }
    }

    /// <summary>
    /// 열 목록. foreach로 열을 차례로 돌 수 있다.
    /// </summary>
    public class Columns : IEnumerable<Column>
    {
        readonly SheetView sheet;
        readonly AreaKind area;

        internal Columns(SheetView sheet, AreaKind area)
        {
            this.sheet = sheet;
            this.area = area;
        }

        public Column this[int index] { get { return Get(index); } }
        public Column Get(int index) { return new Column(sheet, area, index, 1); }

        /// <summary>
        /// first부터 last까지의 열을 한 번에 다룬다.
        /// </summary>
        public Column Get(int first, int last) { return new Column(sheet, area, first, last - first + 1); }

        public Column Default { get { return new Column(sheet, area, -1, 0); } }
        /// <summary>
        /// The row header always has exactly one column in this stub, with no way to add more,
        /// while the library lets the row header have several columns.
        /// </summary>
        public int Count { get { return area == AreaKind.RowHeader ? 1 : sheet.ColumnCount; } }

        public IEnumerator<Column> GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return Get(i);
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// 행 하나(또는 Default).
    /// </summary>
    public class Row
    {
        readonly SheetView sheet;
        readonly AreaKind area;
        readonly int index;

        internal Row(SheetView sheet, AreaKind area, int index)
        {
            this.sheet = sheet;
            this.area = area;
            this.index = index;
        }

        LineList List { get { return area == AreaKind.ColumnHeader ? sheet.HeaderRows : sheet.DataRows; } }
        LineData Peek { get { return index < 0 ? List.Default : List.Get(index, false); } }

        void Set(Action<LineData> action, bool layout)
        {
            action(index < 0 ? List.Default : List.Get(index, true));
            if (layout) sheet.NotifyLayout(); else sheet.NotifyPaint();
        }

        public int Index { get { return index; } }

        public float Height
        {
            get { return index < 0 ? List.DefaultSize : List.Size(index); }
            set { Set(d => d.Size = (int)Math.Round(value), true); }
        }

        /// <summary>
        /// 행 머리글의 글자.
        /// </summary>
        public string Label
        {
            get { return sheet.GetRowLabel(index, 0); }
            set { sheet.SetRowLabel(index, 0, value); }
        }

        public bool Resizable
        {
            get { return Peek?.Resizable ?? true; }
            set { Set(d => d.Resizable = value, true); }
        }

        public BaseCellType CellType
        {
            get { return Peek?.CellType; }
            set { Set(d => d.CellType = value, true); }
        }

        public bool Locked
        {
            get { return Peek?.Locked ?? false; }
            set { Set(d => d.Locked = value, false); }
        }

        public Color ForeColor
        {
            get { return Peek?.ForeColor ?? Color.Empty; }
            set { Set(d => d.ForeColor = value, false); }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get { return Peek?.HAlign ?? CellHorizontalAlignment.General; }
            set { Set(d => d.HAlign = value, false); }
        }

        public CellVerticalAlignment VerticalAlignment
        {
            get { return Peek?.VAlign ?? CellVerticalAlignment.Center; }
            set { Set(d => d.VAlign = value, false); }
        }
    }

    /// <summary>
    /// 행 목록.
    /// </summary>
    public class Rows
    {
        readonly SheetView sheet;
        readonly AreaKind area;

        internal Rows(SheetView sheet, AreaKind area)
        {
            this.sheet = sheet;
            this.area = area;
        }

        public Row this[int index] { get { return Get(index); } }
        public Row Get(int index) { return new Row(sheet, area, index); }
        public Row Default { get { return new Row(sheet, area, -1); } }
        public int Count { get { return area == AreaKind.ColumnHeader ? sheet.HeaderRowCount : sheet.RowCount; } }

        /// <summary>
        /// index부터 count개 행을 지운다. 묶인 시트에서는 묶인 자료에 있는 행을 자료에서 지우고,
        /// 그 뒤에 더한 행은 묶이지 않은 시트에서처럼 지운다.
        /// </summary>
        public void Remove(int index, int count)
        {
            int rowCount = sheet.RowCount - count;
            if (sheet.BoundView != null)
            {
                for (int i = 0; i < count && index < sheet.BoundView.Count; i++) sheet.BoundView.Delete(index);
            }
            sheet.DataCells.RemoveRows(index, count);
            sheet.RowHeaderCells.RemoveRows(index, count);
            sheet.DataRows.Remove(index, count);
            sheet.RowCount = rowCount;
        }
    }
    #endregion

    #region 머리글
    /// <summary>
    /// 열 머리글(한 행 이상).
    /// </summary>
    public class ColumnHeader
    {
        readonly SheetView sheet;

        internal ColumnHeader(SheetView sheet) { this.sheet = sheet; }

        public StyleInfo DefaultStyle { get { return sheet.ColumnHeaderStyle; } }
        public Cells Cells { get { return new Cells(sheet, AreaKind.ColumnHeader); } }
        public Columns Columns { get { return sheet.Columns; } }
        public Rows Rows { get { return new Rows(sheet, AreaKind.ColumnHeader); } }

        public bool Visible
        {
            get { return sheet.ColumnHeaderVisible; }
            set { sheet.ColumnHeaderVisible = value; }
        }

        public HeaderAutoText AutoText
        {
            get { return sheet.ColumnAutoText; }
            set { sheet.ColumnAutoText = value; sheet.NotifyLayout(); }
        }

        /// <summary>
        /// 머리글 행 수. 열 이름(Label)은 마지막 행에 있다.
        /// </summary>
        public int RowCount
        {
            get { return sheet.HeaderRowCount; }
            set
            {
                int n = Math.Max(1, value);
                if (n != sheet.HeaderRowCount)
                {
                    // 열 이름은 마지막 행을 따라간다.
                    for (int c = 0; c < sheet.ColumnCount; c++)
                    {
                        CellData d = sheet.ColumnHeaderCells.Get(sheet.HeaderRowCount - 1, c, false);
                        if (d != null && d.Value != null && sheet.ColumnHeaderCells.Get(n - 1, c, false)?.Value == null)
                        {
                            sheet.ColumnHeaderCells.Get(n - 1, c, true).Value = d.Value;
                            d.Value = null;
                        }
                    }
                    sheet.HeaderRowCount = n;
                }
                sheet.NotifyLayout();
            }
        }
    }

    /// <summary>
    /// 행 머리글(한 열).
    /// </summary>
    public class RowHeader
    {
        readonly SheetView sheet;

        internal RowHeader(SheetView sheet) { this.sheet = sheet; }

        public StyleInfo DefaultStyle { get { return sheet.RowHeaderStyle; } }
        public Cells Cells { get { return new Cells(sheet, AreaKind.RowHeader); } }
        public Columns Columns { get { return new Columns(sheet, AreaKind.RowHeader); } }
        public Rows Rows { get { return sheet.Rows; } }

        public bool Visible
        {
            get { return sheet.RowHeaderVisible; }
            set { sheet.RowHeaderVisible = value; }
        }
    }
    #endregion

    #region 이벤트 인자와 대리자
    public class SheetViewEventArgs : EventArgs
    {
        internal SheetViewEventArgs(SheetView view, int row, int column, int rowCount, int columnCount)
        {
            View = view;
            Row = row;
            Column = column;
            RowCount = rowCount;
            ColumnCount = columnCount;
        }

        public SheetView View { get; }
        public int Row { get; }
        public int Column { get; }
        public int RowCount { get; }
        public int ColumnCount { get; }
    }

    public class CellClickEventArgs : EventArgs
    {
        internal CellClickEventArgs(SheetView view, int row, int column, bool rowHeader, bool columnHeader)
        {
            View = view;
            Row = row;
            Column = column;
            RowHeader = rowHeader;
            ColumnHeader = columnHeader;
        }

        public SheetView View { get; }
        public int Row { get; }
        public int Column { get; }
        public bool RowHeader { get; }
        public bool ColumnHeader { get; }
    }

    public class EditorNotifyEventArgs : EventArgs
    {
        internal EditorNotifyEventArgs(SheetView view, int row, int column)
        {
            View = view;
            Row = row;
            Column = column;
        }

        public SheetView View { get; }
        public int Row { get; }
        public int Column { get; }
    }

    public class ChangeEventArgs : EventArgs
    {
        internal ChangeEventArgs(SheetView view, int row, int column)
        {
            View = view;
            Row = row;
            Column = column;
        }

        public SheetView View { get; }
        public int Row { get; }
        public int Column { get; }
    }

    public class EnterCellEventArgs : EventArgs
    {
        internal EnterCellEventArgs(SheetView view, int row, int column)
        {
            View = view;
            Row = row;
            Column = column;
        }

        public SheetView View { get; }
        public int Row { get; }
        public int Column { get; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        internal SelectionChangedEventArgs(SheetView view, CellRange range)
        {
            View = view;
            Range = range;
        }

        public SheetView View { get; }
        public CellRange Range { get; }
    }

    public class SheetTabClickEventArgs : EventArgs
    {
        internal SheetTabClickEventArgs(int index) { SheetTabIndex = index; }

        public int SheetTabIndex { get; }
    }

    public delegate void SheetViewEventHandler(object sender, SheetViewEventArgs e);
    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);
    public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);
    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
    public delegate void EnterCellEventHandler(object sender, EnterCellEventArgs e);
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public delegate void SheetTabClickEventHandler(object sender, SheetTabClickEventArgs e);
    #endregion
}
