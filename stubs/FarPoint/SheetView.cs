// Stand-in for FarPoint Spread for Windows Forms 2.5 (FarPoint.Win.Spread): the sheet model.
// Written from how the project's callers use it; the grid is drawn by FpSpread (Spread.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.DrawingSpace;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    #region 내부 저장소
    /// <summary>
    /// 셀, 행, 열이 공유하는 스타일 값. 비어 있는 값은 상위(행, 열, 기본값)에서 가져온다.
    /// </summary>
    internal class StyleData
    {
        public Color BackColor = Color.Empty;
        public Color ForeColor = Color.Empty;
        public Font Font;
        public bool? Locked;
        public CellHorizontalAlignment? HAlign;
        public CellVerticalAlignment? VAlign;
        public BaseCellType CellType;
    }

    /// <summary>
    /// 한 셀의 값과 스타일.
    /// </summary>
    internal class CellData : StyleData
    {
        public object Value;
        public int RowSpan = 1;
        public int ColumnSpan = 1;
        public string Note;
        public object Tag;
        public DoubleLineBorder Border;
        public string ParseFormatString;
        public object ParseFormatInfo;
    }

    /// <summary>
    /// 한 행 또는 한 열의 크기, 보임, 스타일.
    /// </summary>
    internal class LineData : StyleData
    {
        public int Size = -1;
        public bool Visible = true;
        public bool Resizable = true;
        public SortIndicator Sort;
    }

    /// <summary>
    /// 행 또는 열 목록: 번호별 자료와 기본값.
    /// </summary>
    internal class LineList
    {
        public readonly Dictionary<int, LineData> Items = new Dictionary<int, LineData>();
        public readonly LineData Default = new LineData();
        public int DefaultSize;

        public LineList(int defaultSize) { DefaultSize = defaultSize; }

        public LineData Get(int i, bool create)
        {
            LineData d;
            if (!Items.TryGetValue(i, out d) && create) { d = new LineData(); Items[i] = d; }
            return d;
        }

        public int Size(int i)
        {
            LineData d = Get(i, false);
            if (d != null && d.Size >= 0) return d.Size;
            return Default.Size >= 0 ? Default.Size : DefaultSize;
        }

        public bool Visible(int i)
        {
            LineData d = Get(i, false);
            return (d == null || d.Visible) && Default.Visible;
        }

        /// <summary>
        /// index부터 count개를 지우고 뒤의 번호를 당긴다.
        /// </summary>
        public void Remove(int index, int count)
        {
            Dictionary<int, LineData> moved = new Dictionary<int, LineData>();
            foreach (KeyValuePair<int, LineData> p in Items)
            {
                if (p.Key < index) moved[p.Key] = p.Value;
                else if (p.Key >= index + count) moved[p.Key - count] = p.Value;
            }
            Items.Clear();
            foreach (KeyValuePair<int, LineData> p in moved) Items[p.Key] = p.Value;
        }
    }

    /// <summary>
    /// 셀 영역(자료, 열 머리글, 행 머리글)의 셀 저장소.
    /// </summary>
    internal class CellStore
    {
        public readonly Dictionary<long, CellData> Items = new Dictionary<long, CellData>();

        static long Key(int r, int c) { return ((long)r << 32) | (uint)c; }

        public CellData Get(int r, int c, bool create)
        {
            CellData d;
            if (!Items.TryGetValue(Key(r, c), out d) && create) { d = new CellData(); Items[Key(r, c)] = d; }
            return d;
        }

        /// <summary>
        /// 행 index부터 count개를 지우고 아래 행을 당긴다.
        /// </summary>
        public void RemoveRows(int index, int count)
        {
            List<KeyValuePair<long, CellData>> all = new List<KeyValuePair<long, CellData>>(Items);
            Items.Clear();
            foreach (KeyValuePair<long, CellData> p in all)
            {
                int r = (int)(p.Key >> 32), c = (int)(p.Key & 0xffffffff);
                if (r < index) Items[Key(r, c)] = p.Value;
                else if (r >= index + count) Items[Key(r - count, c)] = p.Value;
            }
        }
    }

    /// <summary>
    /// 셀이 속한 영역.
    /// </summary>
    internal enum AreaKind { Data, ColumnHeader, RowHeader }
    #endregion

    #region 시트
    /// <summary>
    /// 시트 하나: 셀 값, 행과 열, 머리글, 스타일, 자료 바인딩과 CellChanged 이벤트.
    /// </summary>
    public class SheetView : Component, ISupportInitialize
    {
        internal readonly CellStore DataCells = new CellStore();
        internal readonly CellStore ColumnHeaderCells = new CellStore();
        internal readonly CellStore RowHeaderCells = new CellStore();
        internal readonly LineList DataRows = new LineList(20);
        internal readonly LineList DataColumns = new LineList(60);
        internal readonly LineList HeaderRows = new LineList(20);
        internal readonly LineList HeaderColumns = new LineList(40);
        internal readonly StyleData[] Alternating = { new StyleData(), new StyleData() };
        internal readonly StyleData SheetDefault = new StyleData();

        int rowCount = 3;
        int columnCount = 4;
        object dataSource;
        internal DataView BoundView;
        internal readonly List<CellRange> Selections = new List<CellRange>();

        /// <summary>
        /// 이 시트를 보여주는 컨트롤. 구조가 바뀌면 다시 그리도록 알린다.
        /// </summary>
        internal FpSpread Owner;

        public SheetView()
        {
            DrawingContainer = new SpreadContainer(this);
            Reset();
        }

        /// <summary>
        /// 구조(크기, 셀 종류, 머리글)가 바뀐 것을 컨트롤에 알린다.
        /// </summary>
        internal void NotifyLayout()
        {
            if (Owner != null) Owner.SheetLayoutChanged(this);
        }

        /// <summary>
        /// 값이나 스타일만 바뀐 것을 컨트롤에 알린다.
        /// </summary>
        internal void NotifyPaint()
        {
            if (Owner != null) Owner.SheetPaintChanged(this);
        }

        #region 크기와 이름
        public string SheetName { get; set; }

        public int RowCount
        {
            get { return rowCount; }
            set { rowCount = Math.Max(0, value); NotifyLayout(); }
        }

        public int ColumnCount
        {
            get { return columnCount; }
            set { columnCount = Math.Max(0, value); NotifyLayout(); }
        }

        public int FrozenColumnCount { get; set; }
        public int FrozenRowCount { get; set; }

        bool rowHeaderVisible = true;
        bool columnHeaderVisible = true;

        public bool RowHeaderVisible
        {
            get { return rowHeaderVisible; }
            set { rowHeaderVisible = value; NotifyLayout(); }
        }

        public bool ColumnHeaderVisible
        {
            get { return columnHeaderVisible; }
            set { columnHeaderVisible = value; NotifyLayout(); }
        }

        internal int HeaderRowCount = 1;
        internal HeaderAutoText ColumnAutoText = HeaderAutoText.Letters;
        internal readonly StyleInfo ColumnHeaderStyle = new StyleInfo();
        internal readonly StyleInfo RowHeaderStyle = new StyleInfo();
        #endregion

        #region 셀, 행, 열
        public Cells Cells { get { return new Cells(this, AreaKind.Data); } }
        public Columns Columns { get { return new Columns(this, AreaKind.Data); } }
        public Rows Rows { get { return new Rows(this, AreaKind.Data); } }
        public ColumnHeader ColumnHeader { get { return new ColumnHeader(this); } }
        public RowHeader RowHeader { get { return new RowHeader(this); } }
        public AlternatingRows AlternatingRows { get { return new AlternatingRows(this); } }

        /// <summary>
        /// 자료 셀의 기본 스타일.
        /// </summary>
        public StyleInfo DefaultStyle { get; } = new StyleInfo();

        /// <summary>
        /// 시트 왼쪽 위 모서리의 스타일.
        /// </summary>
        public StyleInfo SheetCornerStyle { get; } = new StyleInfo();

        public Color LockBackColor { get; set; } = Color.Empty;
        public Color LockForeColor { get; set; } = Color.Empty;
        public ReferenceStyle ReferenceStyle { get; set; }
        public DefaultSkins ActiveSkin { get; set; }
        public OperationMode OperationMode { get; set; }
        public bool AutoCalculation { get; set; }
        public bool DataAutoSizeColumns { get; set; } = true;
        public bool DataAutoHeadings { get; set; } = true;
        public bool DataAutoCellTypes { get; set; } = true;

        /// <summary>
        /// 도형을 담는 그리기 영역.
        /// </summary>
        public SpreadContainer DrawingContainer { get; }

        internal int ActiveRowIndex;

        /// <summary>
        /// 현재 셀이 있는 행.
        /// </summary>
        public Row ActiveRow { get { return new Row(this, AreaKind.Data, ActiveRowIndex); } }

        /// <summary>
        /// 시트를 처음 상태로 되돌린다.
        /// </summary>
        public void Reset()
        {
            // Only cell contents, per-row and per-column entries, the row and column counts, the
            // header row count and the binding are cleared here. Styles, alternating-row styles,
            // selections, frozen counts, header visibility and the sheet name keep their values.
            // Spread's Reset returns the whole sheet to its default settings.
            DataCells.Items.Clear();
            ColumnHeaderCells.Items.Clear();
            RowHeaderCells.Items.Clear();
            DataRows.Items.Clear();
            DataColumns.Items.Clear();
            HeaderRows.Items.Clear();
            HeaderColumns.Items.Clear();
            rowCount = 3;
            columnCount = 4;
            HeaderRowCount = 1;
            dataSource = null;
            BoundView = null;
            NotifyLayout();
        }

        public int GetRowHeight(int row) { return DataRows.Size(row); }
        public int GetColumnWidth(int column) { return DataColumns.Size(column); }

        public void SetColumnWidth(int column, int width)
        {
            DataColumns.Get(column, true).Size = width;
            NotifyLayout();
        }

        public void SetMultipleColumnWidths(int column, int count, int width)
        {
            for (int i = column; i < column + count; i++) DataColumns.Get(i, true).Size = width;
            NotifyLayout();
        }

        public void SetColumnLabel(int row, int column, string label)
        {
            ColumnHeaderCells.Get(row, column, true).Value = label;
            NotifyLayout();
        }

        public string GetColumnLabel(int row, int column)
        {
            return HeaderText(AreaKind.ColumnHeader, row, column);
        }

        public void SetRowLabel(int row, int column, string label)
        {
            RowHeaderCells.Get(row, column, true).Value = label;
            NotifyPaint();
        }

        public string GetRowLabel(int row, int column)
        {
            return HeaderText(AreaKind.RowHeader, row, column);
        }

        public SortIndicator GetColumnSortIndicator(int column)
        {
            LineData d = DataColumns.Get(column, false);
            return d == null ? SortIndicator.None : d.Sort;
        }

        public void SetColumnSortIndicator(int column, SortIndicator indicator)
        {
            DataColumns.Get(column, true).Sort = indicator;
            NotifyPaint();
        }

        /// <summary>
        /// 셀 값을 넣는다. CellChanged가 일어난다.
        /// </summary>
        public void SetValue(int row, int column, object value, bool ignoreFormulas)
        {
            // The ignoreFormulas argument is never read. The value is always stored as given
            // through SetCellValue, so a string starting with an equals sign stays plain text. In
            // Spread, a false ignoreFormulas makes such a string a formula.
            SetCellValue(row, column, value);
        }

        /// <summary>
        /// 원본 영역의 값을 지정한 방향으로 repeatCount번 복사한다.
        /// </summary>
        public void FillRange(int row, int column, int rowCount, int columnCount, int repeatCount, FillDirection direction)
        {
            for (int n = 1; n <= repeatCount; n++)
            {
                for (int r = 0; r < rowCount; r++)
                {
                    for (int c = 0; c < columnCount; c++)
                    {
                        int tr = direction == FillDirection.Down ? row + n * rowCount + r : row + r;
                        int tc = direction == FillDirection.Right ? column + n * columnCount + c : column + c;
                        if (tr < RowCount && tc < ColumnCount)
                        {
                            SetCellValue(tr, tc, GetCellValue(row + r, column + c));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// index번째 선택 영역. 없으면 null.
        /// </summary>
        public CellRange GetSelection(int index)
        {
            return index < Selections.Count ? Selections[index] : null;
        }
        #endregion

        #region 자료 바인딩
        /// <summary>
        /// DataTable, DataView 또는 DataSet(첫 테이블)을 시트에 묶는다. null이면 묶음을 푼다.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (BoundView != null) BoundView.ListChanged -= BoundView_ListChanged;
                dataSource = value;
                BoundView = null;
                DataTable table = value as DataTable;
                if (value is DataSet && ((DataSet)value).Tables.Count > 0) table = ((DataSet)value).Tables[0];
                BoundView = value is DataView ? (DataView)value : table != null ? table.DefaultView : null;
                if (BoundView != null)
                {
                    DataCells.Items.Clear();
                    rowCount = BoundView.Count;
                    columnCount = BoundView.Table.Columns.Count;
                    for (int c = 0; c < columnCount; c++)
                    {
                        if (DataAutoHeadings)
                        {
                            ColumnHeaderCells.Get(HeaderRowCount - 1, c, true).Value = BoundView.Table.Columns[c].ColumnName;
                        }
                        if (DataAutoCellTypes && BoundView.Table.Columns[c].DataType == typeof(bool))
                        {
                            DataColumns.Get(c, true).CellType = new CheckBoxCellType();
                        }
                    }
                    BoundView.ListChanged += BoundView_ListChanged;
                }
                else if (value == null)
                {
                    rowCount = 0;
                }
                NotifyLayout();
            }
        }

        void BoundView_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (BoundView != null && rowCount != BoundView.Count)
            {
                rowCount = BoundView.Count;
                NotifyLayout();
            }
            else
            {
                NotifyPaint();
            }
        }

        bool IsBound(int row, int column)
        {
            return BoundView != null && row < BoundView.Count && column < BoundView.Table.Columns.Count;
        }

        internal object GetCellValue(int row, int column)
        {
            if (IsBound(row, column))
            {
                object v = BoundView[row][column];
                return v is DBNull ? null : v;
            }
            CellData d = DataCells.Get(row, column, false);
            return d == null ? null : d.Value;
        }

        /// <summary>
        /// 값을 넣고 OnCellChanged를 부른다.
        /// </summary>
        internal void SetCellValue(int row, int column, object value)
        {
            if (IsBound(row, column))
            {
                DataRowView view = BoundView[row];
                DataColumn col = BoundView.Table.Columns[column];
                object v = value;
                if (v == null || (v is string && (string)v == "" && col.DataType != typeof(string))) v = DBNull.Value;
                else if (!col.DataType.IsInstanceOfType(v)) v = Convert.ChangeType(v, col.DataType);
                view.BeginEdit();
                view[column] = v;
                view.EndEdit();
            }
            else
            {
                DataCells.Get(row, column, true).Value = value;
            }
            NotifyPaint();
            OnCellChanged(row, column, 1, 1);
        }
        #endregion

        #region 이벤트
        /// <summary>
        /// 셀 값이 바뀌었을 때 일어난다.
        /// </summary>
        public event SheetViewEventHandler CellChanged;

        /// <summary>
        /// 셀이 바뀌었을 때 불린다. 기본 구현은 CellChanged를 일으킨다.
        /// </summary>
        protected virtual void OnCellChanged(int row, int column, int rowCount, int columnCount)
        {
            SheetViewEventHandler h = CellChanged;
            if (h != null) h(this, new SheetViewEventArgs(this, row, column, rowCount, columnCount));
        }

        /// <summary>
        /// 한 셀에 대해 CellChanged를 일으킨다.
        /// </summary>
        public void RaiseCellChanged(int row, int column)
        {
            SheetViewEventHandler h = CellChanged;
            if (h != null) h(this, new SheetViewEventArgs(this, row, column, 1, 1));
        }
        #endregion

        #region 스타일 계산
        internal CellStore Store(AreaKind area)
        {
            return area == AreaKind.Data ? DataCells : area == AreaKind.ColumnHeader ? ColumnHeaderCells : RowHeaderCells;
        }

        /// <summary>
        /// 셀, 행, 열, 교대 행, 시트 기본값 순으로 스타일을 찾는다.
        /// </summary>
        internal T Resolve<T>(int row, int column, Func<StyleData, T> pick, Func<T, bool> isSet, T fallback)
        {
            StyleData[] chain =
            {
                DataCells.Get(row, column, false), DataRows.Get(row, false), DataColumns.Get(column, false),
                DataRows.Default, DataColumns.Default, Alternating[row & 1], SheetDefault, DefaultStyle.Data
            };
            foreach (StyleData s in chain)
            {
                if (s != null && isSet(pick(s))) return pick(s);
            }
            return fallback;
        }

        internal BaseCellType GetCellType(int row, int column)
        {
            return Resolve<BaseCellType>(row, column, s => s.CellType, t => t != null, null);
        }

        internal bool GetLocked(int row, int column)
        {
            return Resolve<bool?>(row, column, s => s.Locked, b => b.HasValue, false).Value;
        }

        internal Color GetBackColor(int row, int column)
        {
            return Resolve(row, column, s => s.BackColor, c => !c.IsEmpty, Color.Empty);
        }

        internal Color GetForeColor(int row, int column)
        {
            return Resolve(row, column, s => s.ForeColor, c => !c.IsEmpty, Color.Empty);
        }

        internal Font GetFont(int row, int column)
        {
            return Resolve(row, column, s => s.Font, f => f != null, null);
        }

        internal CellHorizontalAlignment GetHAlign(int row, int column)
        {
            return Resolve<CellHorizontalAlignment?>(row, column, s => s.HAlign, a => a.HasValue, CellHorizontalAlignment.General).Value;
        }

        internal CellVerticalAlignment GetVAlign(int row, int column)
        {
            return Resolve<CellVerticalAlignment?>(row, column, s => s.VAlign, a => a.HasValue, CellVerticalAlignment.Center).Value;
        }

        /// <summary>
        /// 셀 종류에 맞게 만든 셀의 글자.
        /// </summary>
        internal string GetCellText(int row, int column)
        {
            object v = GetCellValue(row, column);
            BaseCellType t = GetCellType(row, column);
            return t != null ? t.Format(v) : BaseCellType.FormatGeneral(v);
        }

        /// <summary>
        /// 머리글 셀의 글자. 값이 없으면 자동 글자(열은 A, B..., 행은 1, 2...)를 쓴다.
        /// </summary>
        internal string HeaderText(AreaKind area, int row, int column)
        {
            CellData d = Store(area).Get(row, column, false);
            if (d != null && d.Value != null) return d.Value.ToString();
            if (area == AreaKind.ColumnHeader)
            {
                if (row != HeaderRowCount - 1 || ColumnAutoText == HeaderAutoText.Blank) return "";
                string s = "";
                for (int n = column + 1; n > 0; n = (n - 1) / 26) s = (char)('A' + (n - 1) % 26) + s;
                return s;
            }
            return (row + 1).ToString();
        }

        /// <summary>
        /// (row, column)을 덮는 병합 셀의 시작 위치와 크기. 병합이 없으면 자신.
        /// </summary>
        internal Rectangle SpanAt(AreaKind area, int row, int column)
        {
            foreach (KeyValuePair<long, CellData> p in Store(area).Items)
            {
                CellData d = p.Value;
                if (d.RowSpan <= 1 && d.ColumnSpan <= 1) continue;
                int r = (int)(p.Key >> 32), c = (int)(p.Key & 0xffffffff);
                if (row >= r && row < r + d.RowSpan && column >= c && column < c + d.ColumnSpan)
                {
                    return new Rectangle(c, r, d.ColumnSpan, d.RowSpan);
                }
            }
            return new Rectangle(column, row, 1, 1);
        }
        #endregion

        #region ISupportInitialize
        public void BeginInit() { }
        public void EndInit() { NotifyLayout(); }
        #endregion

    }
    #endregion
}
