/*
 * A spreadsheet control that, on any multi-cell selection, shows the sum, average, total count and
 * numeric count in a floating rectangle shape. The shape sits at the bottom-right of the area the
 * drawing container reports. Scrolling, the mouse wheel and arrow keys reposition it. A 5-second
 * timer, or opening the context menu, clears it. The context menu's item opens a text box, and
 * Enter copies its text across the current selection. Each sheet added gets a handler that
 * re-raises a multi-column cell change for every extra column. Static helpers build preset cell
 * types.
 */
using System;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Windows.Forms;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.DrawingSpace;
using System.Drawing;
using System.ComponentModel;

namespace DRARODOR.Component
{
    public class Sheet : FpSpread
    {
        #region 프로퍼티
        /// <summary>
        /// 요약된합이 나타나게 할지를 결정한다. 기본값은참(true)이다. 
        /// </summary>
        public bool ShowShape
        {
            get
            {
                return showShape;
            }
            set
            {
                showShape = value;
            }
        } 
        #endregion

        #region 멤버필드
        ContextMenuStrip menu = new ContextMenuStrip();
        /// <summary>
        /// One shape instance is reused for every selection. Lookups find it by the name set below.
        /// </summary>
        RectangleShape shape = new RectangleShape();
        bool showShape = true;
        Timer timer = new Timer();
        #endregion

        #region 생성자
        
        public Sheet()
        {
            this.ContextMenuStrip = menu;
            this.ContextMenuStrip.Items.Add("입력", null, OnInput);
            this.ContextMenuStrip.Opening += new CancelEventHandler(ContextMenuStrip_Opening);
            // Each sheet added later gets the CellChanged handler through Sheets_Changed.
            this.Sheets.Changed += new CollectionChangeEventHandler(Sheets_Changed);
            this.SelectionChanged += new SelectionChangedEventHandler(Sheet_SelectionChanged);

            #region 요약쉐잎 속성넣기
            shape.Name = "출력";
            shape.CanRenderText = true;
            shape.CanRotate = false;
            shape.AlphaBlendBackColor = 150;
            shape.ShadowDirection = ShadowDirection.BottomRight;
            shape.BackColor = Color.IndianRed;
            shape.ForeColor = Color.White;
            shape.ShapeOutlineThickness = 2.0f;
            shape.ShapeOutlineColor = Color.Green;

            shape.Size = new Size(70, 20); 
            #endregion

            // A 5-second timer that the Tick handler stops, so it fires once per start.
            timer.Interval = 5000;
            timer.Tick += new EventHandler(timer_Tick);
        }

        private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Removes every shape in the active sheet's drawing container, including the summary,
            // before the menu shows.
            this.ActiveSheet.DrawingContainer.ClearShapes();
        }
        #endregion

        #region 상속받아서 추가한 부분
        protected override void Dispose(bool disposing)
        {
            timer.Dispose();
            base.Dispose(disposing);
        }
        void timer_Tick(object sender, EventArgs e)
        {
            this.ActiveSheet.DrawingContainer.ClearShapes();
            timer.Stop();
        }
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // The shape moves after the base handler has processed the scroll message.
            if (m.Msg == 0x114 || m.Msg == 0x115)//마우스의 스크롤버 위치 변경
            {
                ShapeLocationChange();
            }
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ShapeLocationChange();
        }
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    // Only repositions the shape; the key's input status still comes from the base
                    // class.
                    ShapeLocationChange();
                    break;
            }
            return base.IsInputKey(keyData);
        } 
        #endregion

        #region 코스드 메서드
        /// <summary>
        /// Places the shape's bottom-right corner at the summed heights of rows before BottomRow
        /// and the summed widths of columns before RightColumn. For example, 10 rows of 20 px give
        /// a height of 200, so a 20-px-tall shape gets Y = 180. Nothing moves unless the shape is
        /// currently in the container.
        /// </summary>
        private void ShapeLocationChange()
        {
            PSShape sp = this.ActiveSheet.DrawingContainer.GetShape("출력");
            if (sp != null)
            {
                int height = 0;
                int width = 0;
                for (int i = 0; i < this.ActiveSheet.DrawingContainer.BottomRow; i++)
                {
                    height += this.ActiveSheet.GetRowHeight(i);
                }
                for (int i = 0; i < this.ActiveSheet.DrawingContainer.RightColumn; i++)
                {
                    width += this.ActiveSheet.GetColumnWidth(i);
                }
                shape.Location = new Point(width - shape.Width, height - shape.Height);
            }
        }

        void Sheet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!this.showShape)
            {
                return;
            }
            int r = e.Range.Row;
            int rc = e.Range.RowCount;
            int c = e.Range.Column;
            int cc = e.Range.ColumnCount;

            // A single-cell selection shows no summary.
            if (rc == 1 && cc == 1)
            {
                return;
            }
            // A -1 row or column means a whole-column or whole-row selection, so it starts at 0. A
            // -1 count means the range spans the whole sheet in that direction.
            if (r == -1)
            {
                r = 0;
            }
            if (c == -1)
            {
                c = 0;
            }
            if (rc == -1)
            {
                rc = this.ActiveSheet.RowCount;
            }
            if (cc == -1)
            {
                cc = this.ActiveSheet.ColumnCount;
            }

            PSShape sp = this.ActiveSheet.DrawingContainer.GetShape("출력");
            if (sp == null)
            {
                // Adds the shared shape only if a lookup by its name returns nothing, so it is
                // added at most once.
                ActiveSheet.DrawingContainer.AddShape(shape);
            }
            int count = 0;
            int numericCount = 0;
            double sum = 0;
            double avg = 0;
            for (int i = r; i < r + rc; i++)
            {
                for (int k = c; k < c + cc; k++)
                {
                    object value = this.ActiveSheet.Cells[i, k].Value;
                    double result;
                    // Cells whose text parses as a double are added up; numericCount counts them, while
                    // count counts every cell, empty ones too.
                    if (value != null && double.TryParse(value.ToString(), out result))
                    {
                        sum += result;
                        numericCount++;
                    }
                    count++;
                }
            }
            // When the sum is zero the average stays 0, which also keeps numericCount = 0 from dividing
            // by zero.
            if (sum != 0)
            {
                avg = sum / numericCount;
            }
            shape.Text = string.Format("합계:{0}, 평균:{1}, 전체/유효 개수:{2}/{3}", sum.ToString("0.###"), avg.ToString("0.###"), count, numericCount);
            // Width is 9 pixels per character of the summary text.
            shape.Width = shape.Text.Length * 9;
            timer.Start();
            ShapeLocationChange();
        }

        void Sheets_Changed(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Add)
            {
                (e.Element as SheetView).CellChanged -= new SheetViewEventHandler(ActiveSheet_CellChanged);
                (e.Element as SheetView).CellChanged += new SheetViewEventHandler(ActiveSheet_CellChanged);
            }
        }

        void ActiveSheet_CellChanged(object sender, SheetViewEventArgs e)
        {
            // Re-raises CellChanged for each column after the first, on the same row. For example,
            // Column 2 with ColumnCount 3 raises for columns 3 and 4 of the active sheet.
            if (e.ColumnCount > 1)
            {
                for (int i = e.Column + 1; i < e.Column + e.ColumnCount; i++)
                {
                    this.ActiveSheet.RaiseCellChanged(e.Row, i);
                }
            }
        }
        
        private void OnInput(object sender, EventArgs e)
        {
            ChartLabelTextBox tmp = new ChartLabelTextBox();
            tmp.BorderStyle = BorderStyle.FixedSingle;
            tmp.KeyDown += new KeyEventHandler(tmp_KeyDown);
            tmp.Tag = this;
            // Centred on this control but added to the parent's controls, then brought to front so
            // it floats above the sheet.
            tmp.Location = new Point(this.Width / 2 - tmp.Width / 2, this.Height / 2 - tmp.Height / 2);
            this.Parent.Controls.Add(tmp);
            tmp.Focus();
            tmp.BringToFront();
        }
        void tmp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ChartLabelTextBox tmp = sender as ChartLabelTextBox;
                try
                {
                    CellRange cr = ActiveSheet.GetSelection(0);

                    if (cr != null)
                    {
                        int r = cr.Row;
                        int c = cr.Column;
                        int rc = cr.RowCount;
                        int cc = cr.ColumnCount;
                        // Whole-column or whole-row selections report -1, which expands to the
                        // full sheet extent.
                        if (r == -1 && rc == -1)
                        {
                            r = 0;
                            rc = this.ActiveSheet.RowCount;
                        }
                        if (c == -1 && cc == -1)
                        {
                            c = 0;
                            cc = this.ActiveSheet.ColumnCount;
                        }
                        // Sets the top-left cell, then fills it right across cc-1 cells, then
                        // fills that cc-wide first row down rc-1 rows. For example, a 3x4
                        // selection at (2,1) fills columns 2–4 of row 2, then rows 3–4.
                        this.ActiveSheet.SetValue(r, c, tmp.Text, false);
                        this.ActiveSheet.FillRange(r, c, 1, 1, cc - 1, FillDirection.Right);
                        this.ActiveSheet.FillRange(r, c, 1, cc, rc - 1, FillDirection.Down);
                        this.ActiveSheet.AlternatingRows[0].HorizontalAlignment = CellHorizontalAlignment.Center;
                        this.ActiveSheet.AlternatingRows[0].VerticalAlignment = CellVerticalAlignment.Center;
                        this.ActiveSheet.AlternatingRows[1].HorizontalAlignment = CellHorizontalAlignment.Center;
                        this.ActiveSheet.AlternatingRows[1].VerticalAlignment = CellVerticalAlignment.Center;

                        ShapeLocationChange();
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Errors from filling are swallowed, and the editor is disposed in every case.
                    tmp.Dispose();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                (sender as IDisposable).Dispose();
            }
        }
        #endregion

        #region 스프레드 셀 타입에 관한 메쏘드
        /// <summary>
        /// Each helper returns a new cell type with the given decimal places, text or items.
        /// </summary>
        public static NumberCellType NumberCellType(int decimalPlace)
        {
            NumberCellType cellType = new NumberCellType();
            cellType.DecimalPlaces = decimalPlace;
            return cellType;
        }
        public static PercentCellType PercentCellType(int decimalPlace)
        {
            PercentCellType cellType = new PercentCellType();
            cellType.DecimalPlaces = decimalPlace;
            return cellType;
        }
        public static ButtonCellType ButtonCellType(string text)
        {
            ButtonCellType cellType = new ButtonCellType();
            cellType.Text = text;
            return cellType;
        }
        public static ComboBoxCellType ComboBoxCellType(string[] items)
        {
            ComboBoxCellType cellType = new ComboBoxCellType();
            cellType.Items = items;
            return cellType;
        }
        public static CheckBoxCellType CheckBoxCellType()
        {
            return new CheckBoxCellType();
        } 
        #endregion
    }
}
