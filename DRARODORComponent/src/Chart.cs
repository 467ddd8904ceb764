/*
 * Extends a TeeChart WinForms control with reference lines, draggable series points, user-placed
 * point labels, hover descriptions and a click-to-edit axis dialog. Line definitions live in the
 * vertical, horizontal, maxList and multiList collections. SubPaint draws them after the base
 * chart paints, then raises PaintBackgroundEx and draws the labels, the description box and the
 * cursor, and Image repeats the same sequence into a bitmap. Mouse input runs through OnMouseDown,
 * OnMouseMove and OnMouseUp, which share flags, the selected series and point index, and
 * currnetLabel, some of which are set by TeeChart click events such as ClickSeries. A point drag
 * starts in Chart_ClickSeries, moves the point and any backing DataTable row on each move, and
 * ends in OnMouseUp by raising SeriesValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Data;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using Microsoft.CSharp;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace DRARODOR.Component
{
    /// <summary>
    /// DefaultEvent makes SeriesValueChanged the event the Windows Forms designer wires up when the
    /// control is double-clicked at design time.
    /// </summary>
    [DefaultEvent("SeriesValueChanged")]
    public class Chart : TChart, IDrawable
    {
        /// <summary>
        /// Win32 double-click message codes, caught in WndProc and turned into OnMouseDoubleClick
        /// calls with the matching button.
        /// </summary>
        private const int WM_LBUTTONDBLCLK = 0x0203;
        private const int WM_RBUTTONDBLCLK = 0x0206;

        /// <summary>
        /// Designer-editable reference lines: vertical values are placed through the bottom axis,
        /// horizontal values through horizontalLineAxis.
        /// </summary>
        internal ChartLineCollection vertical;
        internal ChartLineCollection horizontal;
        /// <summary>
        /// Horizontal lines that are added only from code; they are drawn and hovered like the
        /// horizontal collection, but each has its own rule for where the line starts and ends.
        /// </summary>
        internal List<MaxData> maxList;
        internal List<MultiData> multiList;
        /// <summary>
        /// Tooltip texts matched by position to the legend item index returned by Legend.Clicked;
        /// an index past the end of the list shows no tooltip.
        /// </summary>
        List<String> legendDescriptionList;
        ChartDescript descript;
        bool isClickTitle;
        bool isClickAxis;
        ChartCursor cursor;
        /// <summary>
        /// True from a left click on an editable series until the next mouse-up; while it is set,
        /// mouse moves drag the point selectSeries[valueIndex].
        /// </summary>
        bool isSeriesMouseDown;
        Series selectSeries;
        int valueIndex;
        bool isAxisFix;

        private bool isSeriesValueChange;
        ContextMenu contextMenu;
        /// <summary>
        /// User labels, drawn in list order and hit-tested in the same order, so the first label
        /// whose rectangle contains the click wins.
        /// </summary>
        List<ChartLabel> localPointList;
        /// <summary>
        /// Screen position of the last right-click on a series; a label added from the context menu
        /// is placed here.
        /// </summary>
        Point localPoint;
        List<int> disableSeriesIndex;

        /// <summary>
        /// 시리즈 변경을 허용하지 않을 시리즈의 인덱스 목록을 가져옵니다.
        /// </summary>
        public List<int> DisableSeriesIndex
        {
            // The list is created on first access so callers can add to it directly;
            // Chart_ClickSeries reads the field instead and treats null as no disabled series.
            get
            {
                if (disableSeriesIndex == null)
                    disableSeriesIndex = new List<int>();
                return disableSeriesIndex;
            }
        }

        private System.ComponentModel.IContainer components;
        private ToolTip toolTip;

        public Chart()
        {
            vertical = new ChartLineCollection();
            horizontal = new ChartLineCollection();
            maxList = new List<MaxData>();
            multiList = new List<MultiData>();

            descript = new ChartDescript(this);
            descript.CreatedString += new ChartCreatedStringHandler(descript_CreatedString);
            cursor = new ChartCursor(this);

            // All three items share the LocalPoint handler, which tells them apart by their Text,
            // so these captions must stay identical to the case labels there.
            contextMenu = new ContextMenu();
            contextMenu.MenuItems.Add("라벨 추가", LocalPoint);
            contextMenu.MenuItems.Add("라벨 삭제", LocalPoint);
            contextMenu.MenuItems.Add("전체 라벨삭제", LocalPoint);
            // Add and delete start disabled: a right-click on a series enables add, and a press or
            // double-click on a label enables delete.
            contextMenu.MenuItems[0].Enabled = false;
            contextMenu.MenuItems[1].Enabled = false;
            localPointList = new List<ChartLabel>();

            legendDescriptionList = new List<string>();

            // Horizontal, max and multi lines are placed against the left axis unless
            // HorizontalLineAxis is set to another axis.
            horizontalLineAxis = this.Axes.Left;

            // A title click opens the chart editor, an axis click opens ChartSimpleEditor, and a
            // series click may start a point drag or prepare a label.
            this.ClickTitle += new MouseEventHandler(Chart_Click);
            this.ClickAxis += new MouseEventHandler(Chart_ClickAxis);
            this.ClickSeries += new TChart.SeriesEventHandler(Chart_ClickSeries);
            // ChartLabel.FontChanged is a static event. This handler is removed again in
            // Dispose.
            ChartLabel.FontChanged += new EventHandler(ChartLabel_FontChanged);


            Aspect.View3D = false;

            Legend.CheckBoxes = true;
            Legend.FontSeriesColor = true;
            Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;

            Legend.Shadow.Visible = false;
            Legend.Symbol.Visible = false;
            Legend.Transparent = true;

            Panel.Brush.Color = Color.White;

            Axes.Bottom.AxisPen.Width = 0;
            Axes.Bottom.AxisPen.Visible = false;
            Axes.Bottom.Ticks.Visible = false;
            Axes.Bottom.MinorTicks.Visible = false;
            Axes.Left.AxisPen.Width = 0;
            Axes.Left.Ticks.Visible = false;
            Axes.Left.MinorTicks.Visible = false;

            // Runs after the styling above and creates the tooltip used for legend descriptions;
            // it also sets the header to a single line that Title reads back.
            InitializeComponent();

            
        }

        /// <summary>
        /// Opens the editor and sets isClickTitle, which makes OnMouseDown consume the next press
        /// and reset the flag.
        /// </summary>
        void Chart_Click(object sender, MouseEventArgs e)
        {
            ShowEditor();

            isClickTitle = true;
        }

        /// <summary>
        /// Picks the axis whose edge was clicked, using a tolerance of five pixels to either side
        /// of each ChartRect edge; a click away from every edge opens no dialog.
        /// </summary>
        void Chart_ClickAxis(object sender, MouseEventArgs e)
        {
            Axis axis = null;

            // With ChartRect.X = 50, x values 46 to 54 select the left axis (the bounds are
            // exclusive).
            if (e.X > ChartRect.X - 5 && e.X < ChartRect.X + 5)
            {
                axis = this.Axes.Left;

                // StartPosition is a percentage of the chart height, so the part of the left edge
                // above it belongs to the first custom axis. With Height 400, Y 20 and
                // StartPosition 50, length is 400 / 100.0 * 50 + 20 = 220, so clicks between y 20
                // and 220 select Custom[0].
                if (this.Axes.Left.StartPosition > 0)
                {
                    double length = ChartRect.Height / 100.0 * this.Axes.Left.StartPosition;
                    length += ChartRect.Y;

                    if (e.Y > ChartRect.Y && e.Y < length)
                    {
                        if (this.Axes.Custom.Count > 0)
                        {
                            axis = this.Axes.Custom[0];
                        }
                    }
                }
            }
            else if (e.X > ChartRect.X + ChartRect.Width - 5 && e.X < ChartRect.X
                + ChartRect.Width + 5)
            {
                axis = this.Axes.Right;
            }
            else if (e.Y > ChartRect.Y + ChartRect.Height - 5 && e.Y < ChartRect.Y
                + ChartRect.Height + 5)
            {
                axis = this.Axes.Bottom;
            }

            if (axis != null)
            {
                // The editor gets the current fix state and reports changes through
                // AxisFixChanged, which updates isAxisFix and re-raises the chart's own event.
                ChartSimpleEditor editor = new ChartSimpleEditor(isAxisFix, axis);
                editor.StartPosition = FormStartPosition.CenterParent;
                editor.AxisFixChanged += new ChartSimpleEditor.AxisFixHandler(editor_AxisFixChanged);
                // isClickAxis is true only while the modal dialog is open, so OnMouseDown ignores
                // presses that arrive in that time.
                isClickAxis = true;
                editor.ShowDialog();
                isClickAxis = false;
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip.AutoPopDelay = 2000;
            this.toolTip.InitialDelay = 20;
            this.toolTip.ReshowDelay = 100;
            this.Header.Lines = new string[] { "TeeChart" };
        }

        /// <summary>
        /// A left click records the series and point for dragging, but only when
        /// IsSeriesValueChange is on. A right click records them, together with the position, as
        /// the anchor for a new label.
        /// </summary>
        private void Chart_ClickSeries(object sender, Steema.TeeChart.Styles.Series s, int valueIndex, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (isSeriesValueChange)
                {
                    int index = Series.IndexOf(s);

                    if (disableSeriesIndex != null)
                    {
                        // Series whose index is in DisableSeriesIndex can be clicked but never
                        // dragged.
                        if (disableSeriesIndex.Contains(index))
                        {
                            return;
                        }
                    }

                    isSeriesMouseDown = true;
                    selectSeries = s;
                    this.valueIndex = valueIndex;
                }
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                localPoint = new Point(e.X, e.Y);
                selectSeries = s;
                this.valueIndex = valueIndex;
                // Enabling "라벨 추가" here lets the menu shown by OnMouseDown offer adding a label to
                // this point.
                contextMenu.MenuItems[0].Enabled = true;

            }
        }

        void editor_AxisFixChanged(object sender, bool isFix)
        {
            isAxisFix = isFix;
            OnAxisFixChanged();
        }

        /// <summary>
        /// Context-menu handler for all three items; menu.Text picks the action, and any other
        /// caption does nothing.
        /// </summary>
        private void LocalPoint(object sender, EventArgs e)
        {
            MenuItem menu = sender as MenuItem;

            switch (menu.Text)
            {
                case "라벨 추가":
                    {
                        if (selectSeries == null) return;

                        // The new label is anchored to the stored click position, series and point
                        // index; it appears on the next paint.
                        ChartLabel label = new ChartLabel(this, "라벨", localPoint, selectSeries, valueIndex);
                        localPointList.Add(label);
                    }
                    break;
                case "라벨 삭제":
                    {

                        // Deletes only the label last hit by a press or double-click, then
                        // disables delete until another label is hit.
                        if (currnetLabel == null) return;
                        localPointList.Remove(currnetLabel);

                        currnetLabel = null;
                        contextMenu.MenuItems[1].Enabled = false;
                    }
                    break;
                case "전체 라벨삭제":
                    // Removes every label but leaves currnetLabel unchanged.
                    localPointList.Clear();
                    break;
                default:
                    break;
            }
        }

        void descript_CreatedString(object sender, CreateStringEventArgs e)
        {
            // Passes ChartDescript's event on as this chart's CreatedString with the same
            // arguments.
            OnCreateString(e);
        }

        /// <summary>
        /// 챠트의 시리즈 값이 변경될 때 발생합니다.
        /// </summary>
        [Description("챠트의 시리즈 값이 변경될 때 발생합니다.")]
        public event ChartSeriesValueHandler SeriesValueChanged;

        /// <summary>
        /// 챠트의 설명 글이 생성 된 후에 발생합니다.
        /// </summary>
        [Description("챠트의 설명 글이 생성 된 후에 발생합니다.")]
        public event ChartCreatedStringHandler CreatedString;

        /// <summary>
        /// 챠트를 더블 클릭 했을 때 발생합니다.
        /// </summary>
        [Description("챠트를 더블 클릭 했을 때 발생합니다.")]
        public event MouseEventHandler MouseDoubleClick;

        /// <summary>
        /// 챠트의 배경 이미지를 그리기 전에 발생합니다.
        /// </summary>
        [Description("챠트의 배경 이미지를 그리기 전에 발생합니다.")]
        public event PaintEventHandler PaintBackgroundEx;

        /// <summary>
        /// Raised when the axis editor changes the fix state; AxisFix() sets the flag without
        /// raising it.
        /// </summary>
        public event EventHandler AxisFixChanged;
        protected virtual void OnAxisFixChanged()
        {
            if (AxisFixChanged != null)
                AxisFixChanged(this, EventArgs.Empty);
        }

        protected virtual void OnCreateString(CreateStringEventArgs arg)
        {
            if (CreatedString != null)
                CreatedString(this, arg);
        }

        /// <summary>
        /// The base chart paints first so that every overlay in SubPaint is drawn on top of it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SubPaint(e);
        }

        protected virtual void OnPaintBackgroundEx(PaintEventArgs e)
        {
            if (PaintBackgroundEx != null)
            {
                PaintBackgroundEx(this, e);
            }
        }

        /// <summary>
        /// Axis that turns the values of horizontal, max and multi lines into y pixels, for both
        /// drawing and hover hit-testing.
        /// </summary>
        Steema.TeeChart.Axis horizontalLineAxis;

        public Steema.TeeChart.Axis HorizontalLineAxis
        {
            get { return horizontalLineAxis; }
            set { horizontalLineAxis = value; }
        }

        /// <summary>
        /// Lets DrawStaticLine take either axis's position method, such as CalcYPosValue for
        /// horizontal lines or CalcXPosValue for vertical ones.
        /// </summary>
        delegate int CalcPosFunc(double value);

        /// <summary>
        /// Later drawing covers earlier drawing: reference lines, then PaintBackgroundEx handlers,
        /// then labels, the description and the cursor on top.
        /// </summary>
        private void SubPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;


            // With no series nothing is overlaid, which also skips the description and cursor.
            if (Series.Count == 0)
                return;

            foreach (ChartLineData data in horizontal)
            {
                DrawStaticLine(g, data, horizontalLineAxis.CalcYPosValue, StaticLineMode.Horizontal);
            }

            foreach (ChartLineData data in vertical)
            {
                DrawStaticLine(g, data, Axes.Bottom.CalcXPosValue, StaticLineMode.Vertical);
            }

            foreach (MaxData data in maxList)
            {
                DrawMaxLine(g, data);
            }

            foreach (MultiData data in multiList)
            {
                DrawMultiLine(g, data);
            }

            OnPaintBackgroundEx(e);
            foreach (ChartLabel label in localPointList)
            {
                label.Draw(g);
            }

            descript.Draw(g);

            cursor.Draw(g);
        }

        /// <summary>
        /// Hit-tests labels first, then lets TeeChart handle the press (raising the click events),
        /// shows the context menu on right-click, and finally passes left presses to the cursor and
        /// description.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Any of these flags consumes the press, skipping base handling, label hit-testing and
            // the menu. Only isClickTitle is reset here; isSeriesMouseDown is reset in OnMouseUp
            // and isClickAxis after the editor dialog closes.
            if (isClickTitle || isSeriesMouseDown || isClickAxis)
            {
                isClickTitle = false;
                return;
            }

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (localPointList.Count > 0)
                {
                    foreach (ChartLabel label in localPointList)
                    {
                        Rectangle rect = new Rectangle(label.Location, label.Size);
                        // A hit selects the label for delete and for dragging, and returns before
                        // base handling, so the chart itself never sees the press.
                        if (rect.Contains(e.X, e.Y))
                        {
                            label.OnMouseDown(e);
                            currnetLabel = label;
                            contextMenu.MenuItems[1].Enabled = true;
                            return;
                        }
                    }
                }
            }

            base.OnMouseDown(e);

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                contextMenu.Show(this, new Point(e.X, e.Y));
            }

            // Reset after the menu is shown, so a later right-click off a series does not keep "라벨
            // 추가" enabled from an earlier series click.
            contextMenu.MenuItems[0].Enabled = false;

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                cursor.OnMouseDown(e);
                descript.OnMouseDown(e);
            }
        }

        /// <summary>
        /// Label last hit by a press or double-click. It is the target of delete and of label
        /// dragging, and only the delete action clears it.
        /// </summary>
        ChartLabel currnetLabel;

        /// <summary>
        /// Last pointer coordinates checked against the line positions, so a move that keeps x (or
        /// y) unchanged skips that axis's line scan.
        /// </summary>
        int mouseX;
        int mouseY;
        /// <summary>
        /// While a point drag is active, each move rewrites the point. Otherwise it updates the
        /// legend tooltip, drags a selected label, or updates the cursor, the description and the
        /// hover text for reference lines.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (isSeriesMouseDown)
            {
                // The pointer position is turned back into data values through the series' own
                // axes, so the point follows the pointer.
                selectSeries[valueIndex].X = selectSeries.XScreenToValue(e.X);
                selectSeries[valueIndex].Y = selectSeries.YScreenToValue(e.Y);

                // A DataTable source is kept in step by writing column 0 (x) and column 1 (y) of
                // the row whose index equals the point index.
                if (selectSeries.DataSource is DataTable)
                {
                    DataTable dt = selectSeries.DataSource as DataTable;

                    if (!this.Axes.Bottom.IsDateTime)
                    {
                        dt.Rows[valueIndex][0] = selectSeries[valueIndex].X;
                        dt.Rows[valueIndex][1] = selectSeries[valueIndex].Y;
                    }
                    else
                    {
                        // On a date-time bottom axis the x value is an OLE Automation date, so it
                        // is stored as a DateTime rather than as a double.
                        dt.Rows[valueIndex][0] = DateTime.FromOADate(selectSeries[valueIndex].X);
                        dt.Rows[valueIndex][1] = selectSeries[valueIndex].Y;
                    }
                }
            }
            else
            {
                int index = 0;
                // Legend.Clicked gives the legend item under the pointer or -1; over the legend,
                // only the tooltip is updated.
                if ((index = this.Legend.Clicked(e.X, e.Y)) != -1)
                {
                    if (legendDescriptionList.Count == 0) return;

                    if (legendDescriptionList.Count > index)
                    {
                        toolTip.Active = true;
                        toolTip.SetToolTip(this, legendDescriptionList[index].ToString());
                    }
                }
                else
                {
                    if (currnetLabel != null)
                    {
                        // A selected label takes every move for dragging, which skips the cursor,
                        // the description and the line hover.
                        if (currnetLabel.Selected)
                        {
                            currnetLabel.OnMouseMove(e);
                            return;
                        }
                    }

                    cursor.OnMouseMove(e);
                    descript.OnMouseMove(e);

                    if (descript.Visible)
                    {
                        //X
                        if (mouseX != e.X)
                        {
                            // A line counts as hit within one pixel: if the value maps to posX
                            // 300, pointer x 299, 300 or 301 matches. Vertical values are shown as
                            // OLE dates in "yyyy-MM-dd HH:mm" format.
                            foreach (ChartLineData data in vertical)
                            {
                                int posX = this.Axes.Bottom.CalcXPosValue(data.Value);

                                if (e.X == posX || e.X == posX - 1 || e.X == posX + 1)
                                {
                                    //마우스 커서가 XValue 라인에 있으면 해당 라인의 값과 XValue.

                                    descript.Text = string.Format("{0}: {1}", data.Name, DateTime.FromOADate(data.Value).ToString("yyyy-MM-dd HH:mm"));
                                    descript.DescriptionLocation(new Point(e.X + 2, e.Y + 2));
                                    Refresh();
                                    return;
                                }
                            }
                            // Recorded only when no line matched; after a match the early return
                            // leaves mouseX unchanged, so the same x is scanned again on the next
                            // move.
                            mouseX = e.X;
                        }

                        //Y
                        if (mouseY != e.Y)
                        {
                            // Horizontal, max and multi lines are checked in that order with the
                            // same one-pixel tolerance, and the first match sets the text. Values
                            // use chartLineFormat, so 12.345 with the default "0.0" shows as
                            // "12.3".
                            foreach (ChartLineData data in horizontal)
                            {
                                int posY = horizontalLineAxis.CalcYPosValue(data.Value);

                                if (e.Y == posY || e.Y == posY - 1 || e.Y == posY + 1)
                                {
                                    //마우스 커서가 YTag 라인에 있으면 YTag 라인의 값과 YValue.
                                    descript.Text = string.Format("{0}: {1}", data.Name, data.Value.ToString(this.chartLineFormat));
                                    descript.DescriptionLocation(new Point(e.X + 2, e.Y + 2));
                                    Refresh();
                                    return;
                                }
                            }

                            foreach (MaxData data in maxList)
                            {
                                int posY = horizontalLineAxis.CalcYPosValue(data.Value);

                                if (e.Y == posY || e.Y == posY - 1 || e.Y == posY + 1)
                                {
                                    //마우스 커서가 YTag 라인에 있으면 YTag 라인의 값과 YValue.

                                    descript.Text = string.Format("{0}: {1}", data.Name, data.Value.ToString(this.chartLineFormat));
                                    descript.DescriptionLocation(new Point(e.X + 2, e.Y + 2));
                                    Refresh();
                                    return;
                                }
                            }

                            foreach (MultiData data in multiList)
                            {
                                int posY = horizontalLineAxis.CalcYPosValue(data.Value);

                                if (e.Y == posY || e.Y == posY - 1 || e.Y == posY + 1)
                                {
                                    //마우스 커서가 YTag 라인에 있으면 YTag 라인의 값과 YValue.
                                    descript.Text = string.Format("{0}: {1}", data.Name, data.Value.ToString(this.chartLineFormat));
                                    descript.DescriptionLocation(new Point(e.X + 2, e.Y + 2));
                                    Refresh();
                                    return;
                                }
                            }
                            mouseY = e.Y;
                        }
                        // Repaints on every move while the description is visible, even when no
                        // line was hit, so the cursor and description follow the pointer.
                        Refresh();
                    }
                    else
                    {
                        Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Ends a point drag by raising SeriesValueChanged with the series index and point index,
        /// then passes the release to the cursor, the description and a selected label.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (isSeriesMouseDown)
            {
                // The series index is looked up at release time, so it reflects the current
                // position of the series in Series.
                int index = Series.IndexOf(selectSeries);

                if (SeriesValueChanged != null)
                {
                    SeriesValueChanged(this, new ChartSeriesValueEventArgs(selectSeries, index, valueIndex));
                }

                isSeriesMouseDown = false;
            }

            // The cursor and description get every release, even after a drag.
            cursor.OnMouseUp(e);
            descript.OnMouseUp(e);
            if (currnetLabel != null)
            {
                if (currnetLabel.Selected)
                {
                    currnetLabel.OnMouseUp(e);
                    return;
                }
            }
        }

        /// <summary>
        /// Raises MouseDoubleClick and then gives the double-click to the first label under the
        /// pointer, selecting it for delete as a press would.
        /// </summary>
        protected virtual void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (MouseDoubleClick != null)
                MouseDoubleClick(this, e);

            if (localPointList.Count > 0)
            {
                foreach (ChartLabel label in localPointList)
                {
                    Rectangle rect = new Rectangle(label.Location, label.Size);
                    if (rect.Contains(e.X, e.Y))
                    {
                        label.OnMoueDoubleClick(e);
                        currnetLabel = label;
                        contextMenu.MenuItems[1].Enabled = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The base handles the message first; the two double-click codes then get an extra
        /// OnMouseDoubleClick call that carries the coordinates packed in LParam.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            switch (m.Msg)
            {
                case WM_LBUTTONDBLCLK:

                    IntPtr param = m.LParam;

                    // Point(int) takes x from the low 16 bits and y from the high 16 bits, so an
                    // LParam of 0x00C80064 gives x 100 and y 200.
                    Point p = new Point(param.ToInt32());

                    OnMouseDoubleClick(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                    break;
                case WM_RBUTTONDBLCLK:
                    p = new Point(m.LParam.ToInt32());
                    OnMouseDoubleClick(new MouseEventArgs(MouseButtons.Right, 1, p.X, p.Y, 0));
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The description object is disposed on both the disposing and finalizer paths; the static
        /// event and the components are released only when disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (descript != null)
                descript.Dispose();

            // The static FontChanged event keeps a delegate to this chart until it is removed. A
            // fresh delegate works for removal because delegates compare equal by target and
            // method.
            if (disposing)
                ChartLabel.FontChanged -= new EventHandler(ChartLabel_FontChanged);

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 라인 그리기

        //값으로 챠트의 좌표를 구해 선을 그립니다.
        private void DrawStaticLine(Graphics g, ChartLineData data, CalcPosFunc deleagte, StaticLineMode mode)
        {
            // The axis method turns the data value into a pixel coordinate in control space, the
            // same space as ChartRect.
            int pos = deleagte(data.Value);

            Pen linePen = new Pen(data.Color);
            linePen.StartCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            linePen.EndCap = linePen.StartCap;

            //ChartRect가 X / Y를 기준으로 넓이 픽셀 높이를 갖고 있음 즉 x 좌표가 0 ~ 넓이에서 차트의 사각영역 Y가 0 ~ 높이 Height에서 차트의 사각영역
            switch (mode)
            {
                case StaticLineMode.Horizontal:
                    {
                        // The line is drawn only when pos lies within Top..Bottom inclusive;
                        // values off the visible axis range are skipped rather than clipped.
                        if (!(ChartRect.Top > pos | ChartRect.Bottom < pos))
                        {
                            // Right is one past the last pixel column of a Rectangle, hence Right
                            // - 1 for the end point; the vertical case uses Bottom - 1 the same
                            // way.
                            g.DrawLine(linePen, new Point(this.ChartRect.Left, pos), new Point(this.ChartRect.Right - 1, pos));
                        }
                    }
                    break;
                case StaticLineMode.Vertical:
                    {
                        if (!(ChartRect.Left > pos | ChartRect.Right < pos))
                        {
                            g.DrawLine(linePen, new Point(pos, this.ChartRect.Top), new Point(pos, this.ChartRect.Bottom - 1));
                        }
                    }
                    break;
                default:
                    break;
            }
            linePen.Dispose();
        }

        /// <summary>
        /// Draws a dashed horizontal line at data.Value that reaches the right edge; its left end
        /// depends on StartValue.
        /// </summary>
        private void DrawMaxLine(Graphics g, MaxData data)
        {
            int startX = ChartRect.X;

            // A non-zero StartValue shifts the start right by Width / StartValue * 1.5 pixels:
            // with Width 600 and StartValue 4 that is 150 * 1.5 = 225. Zero keeps the start at the
            // left edge and avoids dividing by zero.
            if (data.StartValue != 0)
                startX += (int)((ChartRect.Width / data.StartValue) * 1.5);

            int pos = horizontalLineAxis.CalcYPosValue(data.Value);

            Pen linePen = new Pen(data.Color);
            linePen.StartCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            linePen.EndCap = linePen.StartCap;
            linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            if (!(ChartRect.Top > pos | ChartRect.Bottom < pos))
            {
                g.DrawLine(linePen, new Point(startX, pos), new Point(this.ChartRect.Right - 1, pos));

            }
            linePen.Dispose();
        }

        /// <summary>
        /// Draws a solid horizontal line between two bottom-axis x values; a StartValue or EndValue
        /// of zero means the chart's left or right edge.
        /// </summary>
        private void DrawMultiLine(Graphics g, MultiData data)
        {
            int posY = horizontalLineAxis.CalcYPosValue(data.Value);
            int startX = 0;
            int endX = 0;

            // StartValue and EndValue are data values on the bottom axis, turned into pixels the
            // same way as vertical lines.
            if (data.StartValue != 0)
                startX = Axes.Bottom.CalcPosValue(data.StartValue);
            else
                startX = ChartRect.Left + 1;

            if (data.EndValue != 0)
                endX = Axes.Bottom.CalcPosValue(data.EndValue);
            else
                endX = ChartRect.Right - 1;

            Pen linePen = new Pen(data.Color);

            if (!(ChartRect.Top > posY | ChartRect.Bottom < posY))
            {
                // The start is only raised to the left edge, while the end is held between both
                // edges, so an end left of the area collapses onto the left edge.
                if (startX < ChartRect.Left + 1)
                    startX = ChartRect.Left + 1;

                if (endX < ChartRect.Left + 1)
                    endX = ChartRect.Left + 1;

                if (endX > ChartRect.Right - 1)
                    endX = ChartRect.Right - 1;

                g.DrawLine(linePen, new Point(startX, posY), new Point(endX, posY));
            }

            linePen.Dispose();
        }
        #endregion

        /// <summary>
        /// 챠트의 기본 가로 또는 세로 기준선 컬렉션에 기준선을 추가합니다.
        /// </summary>
        /// <param name="name">선의 이름</param>
        /// <param name="value">선의 값</param>
        /// <param name="color">선의 색상</param>
        /// <param name="mode">선의 방향</param>
        public void AddStaticLine(string name, double value, Color color, StaticLineMode mode)
        {
            // Lines go to the same collections that the designer edits, and modes other than the
            // two known ones add nothing.
            switch (mode)
            {
                case StaticLineMode.Horizontal:
                    horizontal.Add(new ChartLineData(name, value, color));
                    break;
                case StaticLineMode.Vertical:
                    vertical.Add(new ChartLineData(name, value, color));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 챠트의 기본 가로 기준선 컬렉션에 기준선을 추가합니다.
        /// </summary>
        public void AddStaticLine(string name, double value, Color color)
        {
            AddStaticLine(name, value, color, StaticLineMode.Horizontal);
        }

        #region MaxStaticLine
        /// <summary>
        /// 값 적용범위가 있는 가로 기준선을 추가합니다.
        /// </summary>
        /// <param name="name">선의 이름</param>
        /// <param name="startValue">선의 시작 값</param>
        /// <param name="value">선의 값</param>
        /// <param name="color">선의 색상</param>
        public void AddMaxStaticLine(string name, double startValue, double value, Color color)
        {
            // MaxData is a struct, so the filled copy is what goes into the list; changing data
            // afterwards would not touch the stored line.
            MaxData data = new MaxData();
            data.Name = name;
            data.StartValue = startValue;
            data.Value = value;

            data.Color = color;

            maxList.Add(data);
        }

        internal struct MaxData
        {
            internal string Name;
            internal double StartValue;
            internal double Value;

            internal Color Color;
        }

        /// <summary>
        /// 챠트의 기본 가로 기준선 컬렉션에 추가하지 않고 챠트영역에 나올 기준선을 추가 합니다.
        /// </summary>
        /// <param name="name">선의 이름</param>
        /// <param name="value">선의 Y값</param>
        /// <param name="color">선의 색상</param>
        public void AddMaxStaticLine(string name, double value, Color color)
        {
            // StartValue keeps its default of zero, so DrawMaxLine starts this line at the chart's
            // left edge.
            MaxData data = new MaxData();
            data.Name = name;
            data.Value = value;
            data.Color = color;

            maxList.Add(data);
        }
        #endregion

        #region MultiStaticLine
        /// <summary>
        /// Multi 기준선을 추가합니다.
        /// </summary>
        /// <param name="value">기준선의 값</param>
        /// <param name="color">기준선의 색상</param>
        /// <param name="name">기준선 이름</param>
        /// <param name="startValue">기준선이 시작 할 X 값</param>
        /// <param name="endValue">기준선이 종료 될 X 값</param>
        public void AddMultiStaticLine(string name, double startValue, double endValue, double value, Color color)
        {
            // The line spans StartValue to EndValue on the bottom axis and sits at Value on
            // horizontalLineAxis.
            MultiData data = new MultiData();
            data.Name = name;
            data.StartValue = startValue;
            data.EndValue = endValue;

            data.Value = value;

            data.Color = color;

            multiList.Add(data);
        }

        /// <summary>
        /// Clears only the designer collections; max and multi lines have their own lists, and
        /// ClearMaxLines clears maxList.
        /// </summary>
        public void ClearStaticLines(StaticLineMode mode)
        {
            switch (mode)
            {
                case StaticLineMode.Horizontal:
                    horizontal.Clear();
                    break;
                case StaticLineMode.Vertical:
                    vertical.Clear();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 직접 추가한 최대 라인정보를 초기화 합니다.
        /// </summary>
        public void ClearMaxLines()
        {
            maxList.Clear();
        }

        internal struct MultiData
        {
            internal string Name;
            internal double StartValue;
            internal double EndValue;
            internal double Value;

            internal Color Color;
        }
        #endregion

        /// <summary>
        /// 챠트를 새로고침합니다.
        /// </summary>
        public void Refresh()
        {
            // Repaints with layout suspended. Because this method hides Control.Refresh instead of
            // overriding it, calls made through a Control reference run the base method.
            this.SuspendLayout();
            base.Refresh();
            this.ResumeLayout(true);
        }

        /// <summary>
        /// 챠트가 축 고정 옵션을 가지고 있는지 여부를 가져옵니다.
        /// </summary>
        public bool IsAxisFix
        {
            get { return isAxisFix; }
        }

        /// <summary>
        /// 챠트의 좌표축 스케일을 고정 시킵니다.
        /// </summary>
        public void AxisFix()
        {
            // Sets the flag without raising AxisFixChanged.
            isAxisFix = true;
        }

        /// <summary>
        /// 챠트의 Series를 기반으로 XValue할 배열의 값을 날짜형식으로 변환할 것인지의 여부를 정합니다.
        /// 챠트에 Series가 없을경우 Exception을 발생 시킵니다.
        /// </summary>
        public bool UseXValueDateTime
        {
            get
            {
                // Both accessors need at least one series; the getter reports only the first
                // series' setting, while the setter applies the value to every series.
                if (Series.Count <= 0)
                {
                    throw new Exception("Series를 하나라도 생성 하신뒤 사용하십시오!");
                }
                else
                {
                    return Series[0].XValues.DateTime;
                }
            }
            set
            {
                if (Series.Count <= 0)
                {
                    throw new Exception("Series를 하나라도 생성 하신뒤 사용하십시오!");
                }
                else
                {
                    foreach (Series series in Series)
                    {
                        series.XValues.DateTime = value;
                    }
                }
            }
        }

        /// <summary>
        /// 챠트의 범례의 설명 글 리스트를 가져옵니다.
        /// </summary>
        public List<string> LegendDescriptionList
        {
            get { return legendDescriptionList; }
        }

        /// <summary>
        /// The explicit interface implementation draws only the base chart, without the overlays
        /// that SubPaint adds.
        /// </summary>
        void IDrawable.Draw(Graphics e)
        {
            base.Draw(e);
        }

        /// <summary>
        /// 현재 챠트의 이미지를 얻어 옵니다.
        /// </summary>
        [Description("현재 챠트의 이미지를 얻어 옵니다.")]
        public virtual Image Image
        {
            get
            {
                // The bitmap is the control's current size and belongs to the caller, who must
                // dispose it.
                Image img = new Bitmap(Width, Height);
                using (Graphics g = Graphics.FromImage(img))
                {
                    this.Draw(g);
                    // SubPaint only uses e.Graphics, so an empty clip rectangle is enough to draw
                    // the overlays into the bitmap.
                    PaintEventArgs e = new PaintEventArgs(g, Rectangle.Empty);
                    this.SubPaint(e);
                }

                return img;
            }
        }

        #region 기본 속성
        /// <summary>
        /// These base properties stay usable from code but are hidden from the designer's property
        /// grid.
        /// </summary>
        [Browsable(false)]
        public new Footer Footer { get { return base.Footer; } }
        [Browsable(false)]
        public new Header Header { get { return base.Header; } }
        [Browsable(false)]
        public new Footer SubFooter { get { return base.SubFooter; } }
        [Browsable(false)]
        public new Header SubHeader { get { return base.SubHeader; } }
        [Browsable(false)]
        public new Aspect Aspect { get { return base.Aspect; } }
        [Browsable(false)]
        public new Legend Legend { get { return base.Legend; } }
        [Browsable(false)]
        public new Page Page { get { return base.Page; } }
        [Browsable(false)]
        public new Steema.TeeChart.Panel Panel { get { return base.Panel; } }
        [Browsable(false)]
        public new Scroll Panning { get { return base.Panning; } }
        [Browsable(false)]
        public new Walls Walls { get { return base.Walls; } }
        [Browsable(false)]
        public new Zoom Zoom { get { return base.Zoom; } }

        #endregion

        #region 디자인 기능
        /// <summary>
        /// 챠트의 고유 영역을 가져옵니다.
        /// </summary>
        public Rectangle ChartRect
        {
            get { return Chart.ChartRect; }
        }

        /// <summary>
        /// 챠트의 세로선 컬렉션을 편집 합니다.
        /// </summary>
        [Description("챠트의 세로선 컬렉션을 편집 합니다."),
        Editor(typeof(ChartLineCollectionEditor), typeof(UITypeEditor)),
        RefreshProperties(RefreshProperties.Repaint),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChartLineCollection Vertical
        {
            get { return vertical; }
        }

        /// <summary>
        /// 챠트의 가로선 컬렉션을 편집 합니다.
        /// </summary>
        [Description("챠트의 가로선 컬렉션을 편집 합니다."),
        Editor(typeof(ChartLineCollectionEditor), typeof(UITypeEditor)),
        RefreshProperties(RefreshProperties.Repaint),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChartLineCollection Horizontal
        {
            get { return horizontal; }
        }

        /// <summary>
        /// 챠트의 시리즈 값 변경 혀용을 가져오거나 설정합니다.
        /// </summary>
        [Description("챠트의 시리즈 값 변경 혀용을 가져오거나 설정합니다.")]
        public bool IsSeriesValueChange
        {
            get { return isSeriesValueChange; }
            set { isSeriesValueChange = value; }
        }

        /// <summary>
        /// Format string for horizontal, max and multi line values in the hover description; with
        /// "0.0", 3.14159 shows as "3.1".
        /// </summary>
        private string chartLineFormat = "0.0";
        /// <summary>
        /// 챠트 라인의 화면 출력 형식문자열을 가져오거나 설정합니다.
        /// </summary>
        [Description("챠트 라인의 화면 출력 형식문자열을 가져오거나 설정합니다.")]
        public string ChartLineFormat
        {
            get { return chartLineFormat; }
            set { chartLineFormat = value; }
        }

        /// <summary>
        /// index 번째 시리즈를 가져옵니다.
        /// </summary>
        public Series this[int index]
        {
            // An out-of-range index goes straight to the Series collection, so its error surfaces
            // unchanged.
            get { return Series[index]; }
        }

        /// <summary>
        /// 챠트의 Title를 얻어옵니다.
        /// </summary>
        public string Title
        {
            // The getter reads the first header line; the setter replaces all header lines with
            // one.
            get { return Header.Lines[0]; }
            set { Header.Lines = new string[] { value }; }
        }

        /// <summary>
        /// FontChanged is static, so this chart repaints whenever any label's font changes.
        /// </summary>
        void ChartLabel_FontChanged(object sender, EventArgs e)
        {
            Refresh();
        }
        #endregion
    }

    /// <summary>
    /// 챠트의 세로 또는 가로 라인 컬렉션 창을 정의합니다.
    /// </summary>
    public class ChartLineCollectionEditor : CollectionEditor
    {
        public ChartLineCollectionEditor(System.Type type) : base(type) { }

        /// <summary>
        /// The property grid calls this while the Vertical or Horizontal collection is being
        /// edited, and the chart being edited is repainted each time so line changes show at once.
        /// </summary>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                if (context.Instance != null)
                {
                    if (context.Instance is Chart)
                    {
                        ((Chart)context.Instance).Refresh();
                    }
                }
            }
            return base.GetPaintValueSupported(context);
        }
    }
}
