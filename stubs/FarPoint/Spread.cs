// Stand-in for FarPoint Spread for Windows Forms 2.5 (FarPoint.Win.Spread.FpSpread): the grid
// control. It shows the active SheetView in a DataGridView in virtual mode, draws multi-row
// headers, spans, sort glyphs and shapes itself, and raises the Spread events from user actions.
// Written from how the project's callers use it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.DrawingSpace;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    #region 시트 목록
    /// <summary>
    /// FpSpread의 시트 목록. 바뀌면 Changed가 일어난다.
    /// </summary>
    public class SheetViewCollection : IEnumerable<SheetView>
    {
        readonly FpSpread owner;
        readonly List<SheetView> list = new List<SheetView>();

        internal SheetViewCollection(FpSpread owner) { this.owner = owner; }

        public event CollectionChangeEventHandler Changed;

        public SheetView this[int index]
        {
            get { return list[index]; }
            set
            {
                Detach(list[index]);
                list[index] = value;
                Attach(value);
            }
        }

        /// <summary>
        /// 시트 수. 늘리면 빈 시트를 더하고 줄이면 뒤에서 지운다.
        /// </summary>
        public int Count
        {
            get { return list.Count; }
            set
            {
                while (list.Count > value) Remove(list[list.Count - 1]);
                while (list.Count < value)
                {
                    SheetView s = new SheetView();
                    s.SheetName = "Sheet" + (list.Count + 1);
                    Add(s);
                }
            }
        }

        public void Add(SheetView sheet)
        {
            list.Add(sheet);
            Attach(sheet);
        }

        public void AddRange(SheetView[] sheets)
        {
            foreach (SheetView s in sheets) Add(s);
        }

        public void Clear()
        {
            while (list.Count > 0) Remove(list[list.Count - 1]);
        }

        void Remove(SheetView sheet)
        {
            list.Remove(sheet);
            Detach(sheet);
        }

        void Attach(SheetView sheet)
        {
            sheet.Owner = owner;
            if (sheet.SheetName == null) sheet.SheetName = "Sheet" + list.Count;
            Changed?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, sheet));
            owner.SheetsChanged();
        }

        void Detach(SheetView sheet)
        {
            if (sheet.Owner == owner) sheet.Owner = null;
            Changed?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, sheet));
            owner.SheetsChanged();
        }

        public IEnumerator<SheetView> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
    #endregion

    /// <summary>
    /// 시트를 보여 주고 편집하는 표 컨트롤.
    /// </summary>
    public class FpSpread : Control, ISupportInitialize
    {
        #region 필드
        readonly DataGridView grid = new DataGridView();
        readonly ToolStrip tabs = new ToolStrip();
        readonly ToolTip tip = new ToolTip();
        int activeIndex = -1;
        bool syncPosted;
        bool syncing;
        SheetView shown;
        #endregion

        public FpSpread()
        {
            Sheets = new SheetViewCollection(this);
            grid.Dock = DockStyle.Fill;
            grid.VirtualMode = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToOrderColumns = false;
            grid.AllowUserToResizeRows = true;
            grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grid.BackgroundColor = SystemColors.Window;
            grid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            grid.CellValueNeeded += Grid_CellValueNeeded;
            grid.CellValuePushed += Grid_CellValuePushed;
            grid.CellFormatting += Grid_CellFormatting;
            grid.CellPainting += Grid_CellPainting;
            grid.CellBeginEdit += Grid_CellBeginEdit;
            grid.CellClick += Grid_CellClick;
            grid.CellDoubleClick += Grid_CellDoubleClick;
            grid.MouseDoubleClick += Grid_MouseDoubleClick;
            grid.CellContentClick += Grid_CellContentClick;
            grid.CellEnter += Grid_CellEnter;
            grid.CurrentCellDirtyStateChanged += Grid_CurrentCellDirtyStateChanged;
            grid.EditingControlShowing += Grid_EditingControlShowing;
            grid.SelectionChanged += Grid_SelectionChanged;
            grid.ColumnWidthChanged += Grid_ColumnWidthChanged;
            grid.CellMouseEnter += Grid_CellMouseEnter;
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.Paint += Grid_Paint;
            grid.Scroll += (s, e) => grid.Invalidate();
            tabs.Dock = DockStyle.Bottom;
            tabs.GripStyle = ToolStripGripStyle.Hidden;
            tabs.Visible = false;
            Controls.Add(grid);
            Controls.Add(tabs);
        }

        #region 시트
        public SheetViewCollection Sheets { get; }

        /// <summary>
        /// 보이는 시트의 번호. 범위를 벗어나면 첫 시트다.
        /// </summary>
        public int ActiveSheetIndex
        {
            get { return activeIndex >= 0 && activeIndex < Sheets.Count ? activeIndex : (Sheets.Count > 0 ? 0 : -1); }
            set
            {
                int old = ActiveSheetIndex;
                activeIndex = value;
                if (old != ActiveSheetIndex && value >= 0)
                {
                    RequestSync();
                    ActiveSheetChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public SheetView ActiveSheet
        {
            get { int i = ActiveSheetIndex; return i < 0 ? null : Sheets[i]; }
        }

        /// <summary>
        /// 보이는 시트의 자료 원본.
        /// </summary>
        public object DataSource
        {
            get { return ActiveSheet?.DataSource; }
            set { if (ActiveSheet != null) ActiveSheet.DataSource = value; }
        }

        internal void SheetsChanged()
        {
            RequestSync();
        }

        internal void SheetLayoutChanged(SheetView sheet)
        {
            if (sheet == ActiveSheet) RequestSync();
        }

        internal void SheetPaintChanged(SheetView sheet)
        {
            if (sheet == ActiveSheet && sheet == shown && !syncing) grid.Invalidate();
        }
        #endregion

        #region 설정만 되는 속성
        /// <summary>
        /// These properties only keep the value they are given and change nothing on screen in this
        /// stub, unlike Spread, where for example AllowColumnMove lets the user drag columns to new
        /// places, AllowUserZoom lets the user zoom the sheet, and the scroll bar sizes and
        /// TabStripRatio change the control's layout.
        /// </summary>
        public string About { get; set; }
        public TipAppearance TextTipAppearance { get; set; }
        public int HorizontalScrollBarHeight { get; set; }
        public int VerticalScrollBarWidth { get; set; }
        public double TabStripRatio { get; set; }
        public SelectionBlockOptions SelectionBlockOptions { get; set; }
        public bool AllowColumnMove { get; set; }
        public bool AllowRowMove { get; set; }
        public bool EditModePermanent { get; set; }
        public bool EditModeReplace { get; set; }
        public bool AllowUserZoom { get; set; }
        public bool AutoClipboard { get; set; }
        public ClipboardOptions ClipboardOptions { get; set; }
        public SplitBoxPolicy RowSplitBoxPolicy { get; set; }

        ScrollBarPolicy hPolicy, vPolicy;
        TabStripPolicy tabPolicy;

        public ScrollBarPolicy HorizontalScrollBarPolicy
        {
            get { return hPolicy; }
            set { hPolicy = value; ApplyScrollBars(); }
        }

        public ScrollBarPolicy VerticalScrollBarPolicy
        {
            get { return vPolicy; }
            set { vPolicy = value; ApplyScrollBars(); }
        }

        public TabStripPolicy TabStripPolicy
        {
            get { return tabPolicy; }
            set { tabPolicy = value; RequestSync(); }
        }

        public BorderStyle BorderStyle
        {
            get { return grid.BorderStyle; }
            set { grid.BorderStyle = value; }
        }

        void ApplyScrollBars()
        {
            bool h = hPolicy != ScrollBarPolicy.Never, v = vPolicy != ScrollBarPolicy.Never;
            // Only Never hides a bar here, so Always and AsNeeded behave the same: the
            // DataGridView shows a scroll bar only when the content overflows. Spread, by
            // contrast, keeps a bar shown under Always even when nothing needs scrolling.
            grid.ScrollBars = h && v ? ScrollBars.Both : h ? ScrollBars.Horizontal : v ? ScrollBars.Vertical : ScrollBars.None;
        }

        /// <summary>
        /// Empty body: the stub has a single viewport, so the call has no effect, whereas Spread
        /// makes the given viewport of a split view the active one.
        /// </summary>
        public void SetActiveViewport(int rowViewport, int columnViewport) { }

        /// <summary>
        /// 왼쪽에 보일 열로 스크롤한다.
        /// </summary>
        public void SetViewportLeftColumn(int columnViewport, int column)
        {
            // The columnViewport argument is ignored and the one grid is scrolled, unlike Spread,
            // which scrolls the named viewport of a split view.
            try { if (column >= 0 && column < grid.ColumnCount) grid.FirstDisplayedScrollingColumnIndex = column; }
            catch (Exception) { }
        }

        /// <summary>
        /// 맨 위에 보일 행으로 스크롤한다.
        /// </summary>
        public void SetViewportTopRow(int rowViewport, int row)
        {
            // The rowViewport argument is ignored and the one grid is scrolled, unlike Spread,
            // which scrolls the named viewport of a split view.
            try { if (row >= 0 && row < grid.RowCount) grid.FirstDisplayedScrollingRowIndex = row; }
            catch (Exception) { }
        }
        #endregion

        #region 이벤트
        public event CellClickEventHandler CellClick;
        public event CellClickEventHandler CellDoubleClick;
        public event EditorNotifyEventHandler ButtonClicked;
        public event EditorNotifyEventHandler ComboSelChange;
        public event EventHandler ActiveSheetChanged;
        public event EnterCellEventHandler EnterCell;
        public event ChangeEventHandler Change;
        public event SelectionChangedEventHandler SelectionChanged;
        public event SheetTabClickEventHandler SheetTabClick;
        #endregion

        #region 엑셀 저장
        /// <summary>
        /// 모든 시트의 자료 셀을 .xls 파일로 저장한다. 실패하면 false.
        /// </summary>
        public bool SaveExcel(string fileName, FarPoint.Excel.ExcelSaveFlags flags)
        {
            // The flags argument is ignored, so every call saves the same way, unlike Spread,
            // where the flags choose what goes into the file, such as custom headers.
            return FarPoint.Excel.ExcelWriter.Save(this, fileName);
        }
        #endregion

        #region 표와 모델 맞추기
        void RequestSync()
        {
            if (syncPosted) return;
            if (IsHandleCreated)
            {
                syncPosted = true;
                BeginInvoke((MethodInvoker)Sync);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Sync();
        }

        /// <summary>
        /// 보이는 시트에 맞게 열, 행, 머리글, 셀 종류, 탭을 다시 만든다.
        /// </summary>
        internal void Sync()
        {
            syncPosted = false;
            if (syncing) return;
            syncing = true;
            try
            {
                SyncTabs();
                SheetView s = ActiveSheet;
                shown = s;
                grid.CancelEdit();
                grid.Rows.Clear();
                grid.Columns.Clear();
                if (s == null) return;
                grid.ReadOnly = s.OperationMode == OperationMode.ReadOnly;
                for (int c = 0; c < s.ColumnCount; c++)
                {
                    LineData d = s.DataColumns.Get(c, false);
                    DataGridViewColumn col = new DataGridViewColumn(MakeCell(s.DataColumns.Get(c, false)?.CellType ?? s.DataColumns.Default.CellType));
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    int w = s.DataColumns.Size(c);
                    col.Width = Math.Max(2, w);
                    col.Visible = w > 0 && s.DataColumns.Visible(c);
                    col.Resizable = (d?.Resizable ?? true) && s.DataColumns.Default.Resizable ? DataGridViewTriState.True : DataGridViewTriState.False;
                    grid.Columns.Add(col);
                }
                for (int c = 0; c < s.ColumnCount && c < s.FrozenColumnCount; c++) grid.Columns[c].Frozen = true;
                grid.RowTemplate.Height = Math.Max(2, s.DataRows.Size(-1));
                // Mono 의 DataGridView 는 열이 없으면 행 수를 받지 않는다.
                grid.RowCount = s.ColumnCount > 0 ? s.RowCount : 0;
                foreach (KeyValuePair<int, LineData> p in s.DataRows.Items)
                {
                    if (p.Key >= s.RowCount) continue;
                    DataGridViewRow row = grid.Rows[p.Key];
                    if (p.Value.Size >= 0) row.Height = Math.Max(2, p.Value.Size);
                    if (!p.Value.Visible || p.Value.Size == 0) row.Visible = false;
                    if (p.Value.CellType != null)
                    {
                        for (int c = 0; c < s.ColumnCount; c++) SetCell(row, c, MakeCell(s.GetCellType(p.Key, c)));
                    }
                    if (p.Key < s.FrozenRowCount) row.Frozen = true;
                }
                foreach (KeyValuePair<long, CellData> p in s.DataCells.Items)
                {
                    int r = (int)(p.Key >> 32), c = (int)(p.Key & 0xffffffff);
                    if (p.Value.CellType != null && r < s.RowCount && c < s.ColumnCount)
                    {
                        SetCell(grid.Rows[r], c, MakeCell(p.Value.CellType));
                    }
                }
                int headerHeight = 0;
                for (int r = 0; r < s.HeaderRowCount; r++) headerHeight += s.HeaderRows.Size(r);
                grid.ColumnHeadersVisible = s.ColumnHeaderVisible;
                if (headerHeight > 0) grid.ColumnHeadersHeight = headerHeight;
                grid.RowHeadersVisible = s.RowHeaderVisible;
                grid.RowHeadersWidth = Math.Max(4, s.HeaderColumns.Size(0));
            }
            finally
            {
                syncing = false;
                grid.Invalidate();
            }
        }

        /// <summary>
        /// 행의 한 셀을 바꾼다. Mono의 Cells[c] = cell 은 바꾸지 않고 끼워 넣어 뒤의 셀들을 한 칸씩 민다.
        /// </summary>
        static void SetCell(DataGridViewRow row, int column, DataGridViewCell cell)
        {
            row.Cells.RemoveAt(column);
            row.Cells.Insert(column, cell);
        }

        /// <summary>
        /// 셀 종류에 맞는 DataGridView 셀을 만든다.
        /// </summary>
        static DataGridViewCell MakeCell(BaseCellType type)
        {
            if (type is CheckBoxCellType) return new DataGridViewCheckBoxCell();
            if (type is ButtonCellType) return new DataGridViewButtonCell();
            if (type is HyperLinkCellType) return new DataGridViewLinkCell();
            ComboBoxCellType combo = type as ComboBoxCellType;
            if (combo != null)
            {
                DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                cell.Items.AddRange(combo.Items ?? new string[0]);
                cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                return cell;
            }
            MultiOptionCellType multi = type as MultiOptionCellType;
            if (multi != null)
            {
                DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                cell.Items.AddRange(multi.Items ?? new string[0]);
                return cell;
            }
            return new DataGridViewTextBoxCell();
        }

        void SyncTabs()
        {
            tabs.Items.Clear();
            bool show = tabPolicy == TabStripPolicy.Always || (tabPolicy == TabStripPolicy.AsNeeded && Sheets.Count > 1);
            for (int i = 0; i < Sheets.Count; i++)
            {
                int index = i;
                ToolStripButton b = new ToolStripButton(Sheets[i].SheetName);
                b.Checked = i == ActiveSheetIndex;
                b.Click += (s, e) =>
                {
                    SheetTabClick?.Invoke(this, new SheetTabClickEventArgs(index));
                    ActiveSheetIndex = index;
                };
                tabs.Items.Add(b);
            }
            tabs.Visible = show;
        }

        /// <summary>
        /// 화면에 보이는 마지막 행(rows가 true) 또는 열.
        /// </summary>
        internal int LastVisible(bool rows)
        {
            if (rows)
            {
                if (grid.RowCount == 0) return -1;
                return Math.Max(0, grid.FirstDisplayedScrollingRowIndex) + Math.Max(1, grid.DisplayedRowCount(true)) - 1;
            }
            if (grid.ColumnCount == 0) return -1;
            return Math.Max(0, grid.FirstDisplayedScrollingColumnIndex) + Math.Max(1, grid.DisplayedColumnCount(true)) - 1;
        }
        #endregion

        #region 값 읽고 쓰기
        bool Ready(int row, int column)
        {
            SheetView s = shown;
            return s != null && !syncing && row >= 0 && column >= 0 && row < s.RowCount && column < s.ColumnCount;
        }

        void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (!Ready(e.RowIndex, e.ColumnIndex)) return;
            SheetView s = shown;
            BaseCellType t = s.GetCellType(e.RowIndex, e.ColumnIndex);
            object v = s.GetCellValue(e.RowIndex, e.ColumnIndex);
            if (t is CheckBoxCellType)
            {
                bool b = false;
                try { b = v != null && Convert.ToBoolean(v); } catch (Exception) { }
                e.Value = b;
            }
            else if (t is ButtonCellType) e.Value = v != null ? v.ToString() : ((ButtonCellType)t).Text;
            else if (t is HyperLinkCellType) e.Value = ((HyperLinkCellType)t).Text ?? BaseCellType.FormatGeneral(v);
            else e.Value = s.GetCellText(e.RowIndex, e.ColumnIndex);
        }

        void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (!Ready(e.RowIndex, e.ColumnIndex)) return;
            SheetView s = shown;
            BaseCellType t = s.GetCellType(e.RowIndex, e.ColumnIndex);
            object v;
            try
            {
                if (t is CheckBoxCellType) v = e.Value is bool ? e.Value : Convert.ToBoolean(e.Value);
                else
                {
                    string text = e.Value == null ? "" : e.Value.ToString();
                    v = t != null ? t.Parse(text) : (text.Length == 0 ? null : text);
                }
            }
            catch (Exception)
            {
                return;
            }
            s.SetCellValue(e.RowIndex, e.ColumnIndex, v);
            Change?.Invoke(this, new ChangeEventArgs(s, e.RowIndex, e.ColumnIndex));
        }

        void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            SheetView s = shown;
            if (!Ready(e.RowIndex, e.ColumnIndex)) { e.Cancel = true; return; }
            BaseCellType t = s.GetCellType(e.RowIndex, e.ColumnIndex);
            bool readOnly = t is ButtonCellType || t is HyperLinkCellType || (t is DateTimeCellType && ((DateTimeCellType)t).ReadOnly);
            if (readOnly || s.OperationMode == OperationMode.ReadOnly || s.GetLocked(e.RowIndex, e.ColumnIndex)) e.Cancel = true;
        }

        void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // 확인란과 콤보는 고르는 즉시 값을 넣는다.
            if (grid.IsCurrentCellDirty && (grid.CurrentCell is DataGridViewCheckBoxCell || grid.CurrentCell is DataGridViewComboBoxCell))
            {
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox box = e.Control as ComboBox;
            if (box == null) return;
            box.SelectionChangeCommitted -= Combo_SelectionChangeCommitted;
            box.SelectionChangeCommitted += Combo_SelectionChangeCommitted;
        }

        void Combo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            DataGridViewCell cell = grid.CurrentCell;
            if (cell == null) return;
            grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            ComboSelChange?.Invoke(this, new EditorNotifyEventArgs(shown, cell.RowIndex, cell.ColumnIndex));
            // 여러 선택 단추(MultiOption) 셀은 드롭다운으로 고르므로, 고르는 것이 단추를 누르는 것이다.
            if (shown.GetCellType(cell.RowIndex, cell.ColumnIndex) is MultiOptionCellType)
                ButtonClicked?.Invoke(this, new EditorNotifyEventArgs(shown, cell.RowIndex, cell.ColumnIndex));
        }
        #endregion

        #region 마우스와 선택
        void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            CellClick?.Invoke(this, ClickArgs(e.RowIndex, e.ColumnIndex));
        }

        void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            CellDoubleClick?.Invoke(this, ClickArgs(e.RowIndex, e.ColumnIndex));
        }

        /// <summary>
        /// Mono의 DataGridView 는 열 머리글의 두 번 누름에 CellDoubleClick 을 올리지 않으므로 여기서 올린다.
        /// </summary>
        void Grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader) CellDoubleClick?.Invoke(this, ClickArgs(-1, hit.ColumnIndex));
        }

        CellClickEventArgs ClickArgs(int row, int column)
        {
            bool columnHeader = row < 0, rowHeader = column < 0;
            return new CellClickEventArgs(shown, columnHeader ? 0 : row, rowHeader ? 0 : column, rowHeader && !columnHeader, columnHeader && !rowHeader);
        }

        void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!Ready(e.RowIndex, e.ColumnIndex)) return;
            BaseCellType t = shown.GetCellType(e.RowIndex, e.ColumnIndex);
            if (t is ButtonCellType || t is CheckBoxCellType || t is HyperLinkCellType)
            {
                if (t is CheckBoxCellType) { grid.NotifyCurrentCellDirty(true); grid.CommitEdit(DataGridViewDataErrorContexts.Commit); }
                ButtonClicked?.Invoke(this, new EditorNotifyEventArgs(shown, e.RowIndex, e.ColumnIndex));
            }
        }

        void Grid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (shown == null || syncing) return;
            shown.ActiveRowIndex = e.RowIndex;
            EnterCell?.Invoke(this, new EnterCellEventArgs(shown, e.RowIndex, e.ColumnIndex));
        }

        void Grid_SelectionChanged(object sender, EventArgs e)
        {
            if (shown == null || syncing) return;
            shown.Selections.Clear();
            if (grid.SelectedCells.Count == 0) return;
            int r0 = int.MaxValue, c0 = int.MaxValue, r1 = -1, c1 = -1;
            foreach (DataGridViewCell cell in grid.SelectedCells)
            {
                r0 = Math.Min(r0, cell.RowIndex); r1 = Math.Max(r1, cell.RowIndex);
                c0 = Math.Min(c0, cell.ColumnIndex); c1 = Math.Max(c1, cell.ColumnIndex);
            }
            // Every selected cell is folded into one bounding block, so a Ctrl-click selection of
            // cells apart from each other becomes a single range covering them all. For example,
            // selecting (1,1) and (4,3) stores rows 1 to 4 and columns 1 to 3 as one range.
            // Spread, by contrast, can keep separate ranges in Selections.
            CellRange range = new CellRange(r0, c0, r1 - r0 + 1, c1 - c0 + 1);
            shown.Selections.Add(range);
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(shown, range));
        }

        void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (shown == null || syncing) return;
            shown.DataColumns.Get(e.Column.Index, true).Size = e.Column.Width;
        }

        void Grid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (shown == null) return;
            CellData d = e.RowIndex < 0 ? shown.ColumnHeaderCells.Get(0, e.ColumnIndex, false)
                : e.ColumnIndex < 0 ? null : shown.DataCells.Get(e.RowIndex, e.ColumnIndex, false);
            tip.SetToolTip(grid, d?.Note ?? "");
        }
        #endregion

        #region 그리기
        void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (!Ready(e.RowIndex, e.ColumnIndex)) return;
            SheetView s = shown;
            int r = e.RowIndex, c = e.ColumnIndex;
            Color back = s.GetBackColor(r, c), fore = s.GetForeColor(r, c);
            bool locked = s.GetLocked(r, c);
            if (locked && !s.LockBackColor.IsEmpty) back = s.LockBackColor;
            if (locked && !s.LockForeColor.IsEmpty) fore = s.LockForeColor;
            if (!back.IsEmpty) e.CellStyle.BackColor = back;
            if (!fore.IsEmpty) e.CellStyle.ForeColor = fore;
            Font f = s.GetFont(r, c);
            if (f != null) e.CellStyle.Font = f;
            e.CellStyle.Alignment = Align(s.GetHAlign(r, c), s.GetVAlign(r, c), s.GetCellValue(r, c));
            e.CellStyle.WrapMode = s.GetCellType(r, c) is TextCellType && ((TextCellType)s.GetCellType(r, c)).WordWrap
                ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
        }

        static DataGridViewContentAlignment Align(CellHorizontalAlignment h, CellVerticalAlignment v, object value)
        {
            if (h == CellHorizontalAlignment.General) h = value is string || value == null ? CellHorizontalAlignment.Left : CellHorizontalAlignment.Right;
            if (v == CellVerticalAlignment.Top)
            {
                return h == CellHorizontalAlignment.Center ? DataGridViewContentAlignment.TopCenter
                    : h == CellHorizontalAlignment.Right ? DataGridViewContentAlignment.TopRight : DataGridViewContentAlignment.TopLeft;
            }
            return h == CellHorizontalAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                : h == CellHorizontalAlignment.Right ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        static StringAlignment ToString(CellHorizontalAlignment h)
        {
            return h == CellHorizontalAlignment.Center ? StringAlignment.Center : h == CellHorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
        }

        /// <summary>
        /// 열 c0부터 c1 앞까지 보이는 열 너비의 합.
        /// </summary>
        int ColumnsWidth(int c0, int c1)
        {
            int w = 0;
            for (int c = Math.Min(c0, c1); c < Math.Max(c0, c1); c++) if (grid.Columns[c].Visible) w += grid.Columns[c].Width;
            return c1 >= c0 ? w : -w;
        }

        int RowsHeight(int r0, int r1)
        {
            int h = 0;
            for (int r = Math.Min(r0, r1); r < Math.Max(r0, r1); r++) if (grid.Rows[r].Visible) h += grid.Rows[r].Height;
            return r1 >= r0 ? h : -h;
        }

        void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            SheetView s = shown;
            if (s == null || syncing) return;
            int r = e.RowIndex, c = e.ColumnIndex;
            if (r < 0 && c < 0)
            {
                FillHeader(e.Graphics, e.CellBounds, s.SheetCornerStyle, null, SortIndicator.None, null);
                e.Handled = true;
            }
            else if (r < 0)
            {
                PaintColumnHeader(e, s, c);
            }
            else if (c < 0)
            {
                if (r < s.RowCount) FillHeader(e.Graphics, e.CellBounds, s.RowHeaderStyle, s.HeaderText(AreaKind.RowHeader, r, 0), SortIndicator.None, null);
                e.Handled = true;
            }
            else if (r < s.RowCount && c < s.ColumnCount)
            {
                PaintDataCell(e, s, r, c);
            }
        }

        /// <summary>
        /// 열 머리글을 행마다 그린다. 병합된 머리글은 병합 영역 전체를 이 열 부분만 잘라 그린다.
        /// </summary>
        void PaintColumnHeader(DataGridViewCellPaintingEventArgs e, SheetView s, int c)
        {
            int y = e.CellBounds.Y;
            GraphicsState state = e.Graphics.Save();
            e.Graphics.SetClip(e.CellBounds);
            for (int hr = 0; hr < s.HeaderRowCount; hr++)
            {
                Rectangle span = s.SpanAt(AreaKind.ColumnHeader, hr, c);
                int top = e.CellBounds.Y;
                for (int i = 0; i < span.Y; i++) top += s.HeaderRows.Size(i);
                int height = 0;
                for (int i = span.Y; i < span.Bottom && i < s.HeaderRowCount; i++) height += s.HeaderRows.Size(i);
                Rectangle rect = new Rectangle(e.CellBounds.X + ColumnsWidth(c, span.X), top,
                    ColumnsWidth(span.X, Math.Min(span.Right, grid.ColumnCount)), height);
                bool last = span.Bottom >= s.HeaderRowCount;
                CellData d = s.ColumnHeaderCells.Get(span.Y, span.X, false);
                FillHeader(e.Graphics, rect, s.ColumnHeaderStyle, s.HeaderText(AreaKind.ColumnHeader, span.Y, span.X),
                    last ? s.GetColumnSortIndicator(c) : SortIndicator.None, d);
                hr = span.Bottom - 1;
            }
            e.Graphics.Restore(state);
            e.Handled = true;
        }

        void FillHeader(Graphics g, Rectangle rect, StyleInfo style, string text, SortIndicator sort, CellData cell)
        {
            Color back = cell != null && !cell.BackColor.IsEmpty ? cell.BackColor : style.BackColor.IsEmpty ? SystemColors.Control : style.BackColor;
            Color fore = cell != null && !cell.ForeColor.IsEmpty ? cell.ForeColor : style.ForeColor.IsEmpty ? SystemColors.ControlText : style.ForeColor;
            using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, rect);
            ControlPaint.DrawBorder3D(g, rect, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
            if (cell != null && cell.Border != null)
            {
                using (Pen p = new Pen(cell.Border.Color))
                {
                    g.DrawLine(p, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                    g.DrawLine(p, rect.Left, rect.Bottom - 3, rect.Right, rect.Bottom - 3);
                }
            }
            if (!string.IsNullOrEmpty(text))
            {
                using (SolidBrush b = new SolidBrush(fore))
                using (StringFormat f = new StringFormat())
                {
                    f.Alignment = StringAlignment.Center;
                    f.LineAlignment = StringAlignment.Center;
                    g.DrawString(text, cell?.Font ?? style.Font ?? Font, b, rect, f);
                }
            }
            if (sort != SortIndicator.None)
            {
                int x = rect.Right - 10, y = rect.Y + rect.Height / 2;
                Point[] glyph = sort == SortIndicator.Ascending
                    ? new[] { new Point(x - 4, y + 2), new Point(x + 4, y + 2), new Point(x, y - 3) }
                    : new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 3) };
                g.FillPolygon(SystemBrushes.ControlDark, glyph);
            }
        }

        /// <summary>
        /// 자료 셀을 그린다. 병합 셀과 콤보 셀은 직접 그리고, 나머지는 DataGridView에 맡긴다.
        /// </summary>
        void PaintDataCell(DataGridViewCellPaintingEventArgs e, SheetView s, int r, int c)
        {
            Rectangle span = s.SpanAt(AreaKind.Data, r, c);
            BaseCellType t = s.GetCellType(span.Y, span.X);
            bool spanned = span.Width > 1 || span.Height > 1;
            if (!spanned && !(t is ComboBoxCellType)) return;
            Rectangle rect = e.CellBounds;
            if (spanned)
            {
                rect = new Rectangle(e.CellBounds.X + ColumnsWidth(c, span.X), e.CellBounds.Y + RowsHeight(r, span.Y),
                    ColumnsWidth(span.X, Math.Min(span.Right, grid.ColumnCount)), RowsHeight(span.Y, Math.Min(span.Bottom, grid.RowCount)));
            }
            Appearance a = new Appearance();
            Color back = s.GetBackColor(span.Y, span.X), fore = s.GetForeColor(span.Y, span.X);
            bool locked = s.GetLocked(span.Y, span.X);
            if (locked && !s.LockBackColor.IsEmpty) back = s.LockBackColor;
            a.BackColor = back.IsEmpty ? grid.DefaultCellStyle.BackColor : back;
            a.ForeColor = fore.IsEmpty ? grid.DefaultCellStyle.ForeColor : fore;
            a.Font = s.GetFont(span.Y, span.X) ?? grid.Font;
            object value = s.GetCellValue(span.Y, span.X);
            CellHorizontalAlignment h = s.GetHAlign(span.Y, span.X);
            if (h == CellHorizontalAlignment.General) h = value is string || value == null ? CellHorizontalAlignment.Left : CellHorizontalAlignment.Right;
            a.HAlign = ToString(h);
            a.VAlign = s.GetVAlign(span.Y, span.X) == CellVerticalAlignment.Top ? StringAlignment.Near : StringAlignment.Center;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            GraphicsState state = e.Graphics.Save();
            e.Graphics.SetClip(e.CellBounds);
            Rectangle inner = new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            (t ?? new TextCellType()).PaintCell(e.Graphics, inner, a, value, selected, locked, 1f);
            using (Pen p = new Pen(grid.GridColor)) e.Graphics.DrawRectangle(p, inner);
            e.Graphics.Restore(state);
            e.Handled = true;
        }

        /// <summary>
        /// 시트의 도형을 표 위에 그린다.
        /// </summary>
        void Grid_Paint(object sender, PaintEventArgs e)
        {
            SheetView s = shown;
            if (s == null || s.DrawingContainer.Shapes.Count == 0 || syncing) return;
            int x0 = (grid.RowHeadersVisible ? grid.RowHeadersWidth : 0) - grid.HorizontalScrollingOffset;
            int y0 = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
            if (grid.FirstDisplayedScrollingRowIndex > 0) y0 -= RowsHeight(0, grid.FirstDisplayedScrollingRowIndex);
            foreach (PSShape shape in s.DrawingContainer.Shapes)
            {
                shape.Paint(e.Graphics, new Rectangle(x0 + shape.Location.X, y0 + shape.Location.Y, shape.Width, shape.Height));
            }
        }
        #endregion

        #region ISupportInitialize
        public void BeginInit() { }
        public void EndInit() { RequestSync(); }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
