/*
 * Keeps a section's paired HS and BS arrays in step between a two-column sheet and a line chart.
 * Assigning a data object through the indexer fills both views. Editing the sheet re-reads every
 * row into the section and redraws the chart. Dragging chart points writes them back into the
 * section and the sheet, then replays the sheet handler. CellChanged is detached around each
 * update made in code, so writing cells never loops back into the handler. Left-axis limits come
 * from DynamicWaterLevelAxisManager unless axis fixing is on; in that case a snapshot taken when
 * fixing was switched on is restored instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DRARODOR.Component;
using DRARODOR.Data;
using DRARODOR.IO;
using Steema.TeeChart;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace FLDWAV.Controls
{
    internal abstract partial class SectionEditor<T> : DRARODOR.Controls.BaseControl
        where T : class, FLDWAV.Data.ISection
    {
        private T section;

        /// <summary>
        /// Setting this does not rebind the views; only the indexer setter calls DataBinding.
        /// </summary>
        protected T Section
        {
            get
            {
                return section;
            }
            set
            {
                section = value;
            }
        }

        protected DRARODOR.Component.Chart Chart
        {
            get
            {
                return this.chart;
            }
        }

        protected DRARODOR.Component.Sheet Sheet
        {
            get
            {
                return this.sheet;
            }
        }

        public SectionEditor()
        {
            InitializeComponent();

            // The other chart events are wired in InitializeComponent; this one is attached here
            // after it.
            this.chart.AxisFixChanged += new System.EventHandler(this.chart_AxisFixChanged);
        }

        // 차트 축고정과 사용자 축설정 
        private struct AxisData
        {
            /// <summary>
            /// Because leftAxisData and bottomAxisData are mutable struct fields, setting their
            /// properties changes the stored copies in place.
            /// </summary>
            private double max;
            private double min;
            private double increment;

            public double Maximum
            {
                get
                {
                    return this.max;
                }
                set
                {
                    this.max = value;
                }
            }
            public double Minimum
            {
                get
                {
                    return this.min;
                }
                set
                {
                    this.min = value;
                }
            }
            public double Increment
            {
                get
                {
                    return this.increment;
                }
                set
                {
                    this.increment = value;
                }
            }
        }

        //축을 고정할 때 축의 정보
        //축고정 시 데이터에 대한 설정값을 가지고 있는 변수
        private AxisData leftAxisData = new AxisData();
        private AxisData bottomAxisData = new AxisData();

        // 축고정 시 최대 최소값을 설정 해주는 메소드
        private void chart_AxisFixChanged(object sender, System.EventArgs e)
        {
            // The snapshot is taken only when fixing turns on, so later DataBinding calls reuse
            // the limits the user had at that moment.
            if (this.chart.IsAxisFix)
            {
                leftAxisData.Maximum = this.chart.Axes.Left.Maximum;
                leftAxisData.Minimum = this.chart.Axes.Left.Minimum;
                leftAxisData.Increment = this.chart.Axes.Left.Increment;
                bottomAxisData.Maximum = this.chart.Axes.Bottom.Maximum;
                bottomAxisData.Minimum = this.chart.Axes.Bottom.Minimum;
                bottomAxisData.Increment = this.chart.Axes.Bottom.Increment;
            }
        }

        /// <summary>
        /// データを表示する。
        /// （データのバインディング）
        /// </summary>
        private void DataBinding()
        {
            // Detached first so that setting RowCount and cell texts below does not run
            // sheet_Sheet_CellChanged and re-parse half-filled rows into the section.
            this.sheet.ActiveSheet.CellChanged -= new SheetViewEventHandler(sheet_Sheet_CellChanged);
            try
            {
                // 先に行数を設定する
                this.sheet.ActiveSheet.RowCount = this.section.Count;

                // グラフのクリア
                this.chart.Series[0].Clear();

                // Runs after RowCount is set, so the subclass hook's loop covers exactly
                // section.Count rows.
                OnDataBinding();

                // 축고정 off시 : 초기 혹은 데이터 변경 시 최대최소값 갱신 
                this.chart.Axes.Bottom.Automatic = true;
                // Without fixing, the left axis is recalculated, and the bottom axis is pinned to
                // the largest X value so the line reaches the right edge.
                if (!this.chart.IsAxisFix)
                {
                    DynamicWaterLevelAxisManager manager = new DynamicWaterLevelAxisManager();
                    manager.Calc(this.chart.Axes.Left);

                    this.chart.Axes.Bottom.Automatic = false;
                    this.chart.Axes.Bottom.Maximum = this.chart.Axes.Bottom.MaxXValue;
                }
                else
                {
                    // With fixing on, both axes take back the limits and increments saved in
                    // chart_AxisFixChanged, which overrides the Automatic flag set above.
                    this.chart.Axes.Left.Maximum = leftAxisData.Maximum;
                    this.chart.Axes.Left.Minimum = leftAxisData.Minimum;
                    this.chart.Axes.Left.Increment = leftAxisData.Increment;
                    this.chart.Axes.Bottom.Automatic = false;
                    this.chart.Axes.Bottom.Maximum = bottomAxisData.Maximum;
                    this.chart.Axes.Bottom.Minimum = bottomAxisData.Minimum;
                    this.chart.Axes.Bottom.Increment = bottomAxisData.Increment;
                }
            }
            finally
            {
                // Reattached in finally so that user edits keep being tracked even if binding
                // throws.
                this.sheet.ActiveSheet.CellChanged += new SheetViewEventHandler(sheet_Sheet_CellChanged);
            }
        }

        /// <summary>
        /// データのバインディングのメソッド
        /// </summary>
        protected virtual void OnDataBinding()
        {
            // Column 0 holds HS and column 1 holds BS. The chart point is plotted as (BS, HS), so
            // BS runs along the bottom axis and HS along the left axis.
            for (int i = 0; i < this.sheet.ActiveSheet.RowCount; i++)
            {
                this.sheet.ActiveSheet.Cells[i, 0].Text = this.section.HS[i].ToString();
                this.sheet.ActiveSheet.Cells[i, 1].Text = this.section.BS[i].ToString();

                this.chart.Series[0].Add(this.section.BS[i], this.section.HS[i]);
            }
        }

        /// <summary>
        /// シートセルが変更された時のメソッド
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnSheetCellChanged(SheetViewEventArgs e)
        {
            for (int i = 0; i < this.sheet.ActiveSheet.RowCount; i++)
            {
                this.section.HS[i] = Convert.ToDouble(this.sheet.ActiveSheet.Cells[i, 0].Text);
                this.section.BS[i] = Convert.ToDouble(this.sheet.ActiveSheet.Cells[i, 1].Text);

                this.chart.Series[0].Add(this.section.BS[i], this.section.HS[i]);
            }
        }

        /// <summary>
        /// 计划地图中点改变时的处理
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnSeriesValueChanged(ChartSeriesValueEventArgs e)
        {
            // The loop is driven by the series point count, and each point's X goes to BS and its
            // Y to HS. The sheet cells are rewritten to match, while the CellChanged handler is
            // detached by chart_SeriesValueChanged.
            for (int i = 0; i < this.chart.Series[e.SeriesIndex].Count; i++)
            {
                this.section.BS[i] = chart.Series[e.SeriesIndex].XValues[i];
                this.section.HS[i] = chart.Series[e.SeriesIndex].YValues[i];

                this.sheet.ActiveSheet.Cells[i, 0].Text = this.section.HS[i].ToString();
                this.sheet.ActiveSheet.Cells[i, 1].Text = this.section.BS[i].ToString();
            }
        }

        private void sheet_Sheet_CellChanged(object sender, SheetViewEventArgs e)
        {
            // Detached so the cell writes inside OnSheetCellChanged do not re-enter this handler.
            this.sheet.ActiveSheet.CellChanged -= new SheetViewEventHandler(sheet_Sheet_CellChanged);
            try
            {
                this.chart.Series[0].Clear();

                OnSheetCellChanged(e);

                // 2007.05.31 동적으로 y축을 변경시킨다.
                DynamicWaterLevelAxisManager manager = new DynamicWaterLevelAxisManager();
                manager.Calc(this.chart.Axes.Left);
            }
            catch (Exception ex)
            {
                // Failures are passed to TraceWriter instead of propagating to the grid control.
                this.TraceWriter(ex);
            }
            finally
            {
                this.sheet.ActiveSheet.CellChanged += new SheetViewEventHandler(sheet_Sheet_CellChanged);
            }
        }

        private void chart_SeriesValueChanged(object sender, ChartSeriesValueEventArgs e)
        {
            this.sheet.ActiveSheet.CellChanged -= new SheetViewEventHandler(sheet_Sheet_CellChanged);
            try
            {
                OnSeriesValueChanged(e);

                // 2007.05.31 동적으로 y축을 변경시킨다.
                DynamicWaterLevelAxisManager manager = new DynamicWaterLevelAxisManager();
                manager.Calc(this.chart.Axes.Left);
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
            finally
            {
                this.sheet.ActiveSheet.CellChanged += new SheetViewEventHandler(sheet_Sheet_CellChanged);

                // Called after the handler is reattached, with null arguments, to re-read the
                // updated sheet into the section and rebuild the series. The base
                // OnSheetCellChanged does not read e.
                sheet_Sheet_CellChanged(null, null);
            }
        }

        /// <summary>
        /// Builds two lines of point text, one per axis, as "caption : value". CalcPosPoint turns
        /// the pixel position into an axis value, shown with two decimals, for example "Level :
        /// 3.25".
        /// </summary>
        private void chart_CreatedString(object sender, CreateStringEventArgs e)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(256);
            sb.Append(this.chart.Axes.Bottom.Title.Caption);
            sb.Append(" : ");
            sb.Append(this.chart.Axes.Bottom.CalcPosPoint(e.Point.X).ToString("0.00"));
            sb.AppendLine();
            sb.Append(this.chart.Axes.Left.Title.Caption);
            sb.Append(" : ");
            sb.Append(this.chart.Axes.Left.CalcPosPoint(e.Point.Y).ToString("0.00"));
            e.Text = sb.ToString();
        }

        public string ChartTitle
        {
            get
            {
                return this.chart.Title;
            }
            set
            {
                // Both the chart Title and the visible header are set, so the getter and the drawn
                // caption agree.
                this.chart.Title = value;
                this.chart.Header.Text = value;
            }
        }

        public string XAxisName
        {
            set
            {
                // The X axis maps to sheet column 1 (BS), matching OnDataBinding.
                this.sheet.ActiveSheet.ColumnHeader.Cells[0, 1].Text = value;
                this.chart.Axes.Bottom.Title.Caption = value;
                this.chart.Axes.Bottom.Title.Lines = new string[] { value };
            }
        }

        public string YAxisName
        {
            set
            {
                // The Y axis maps to sheet column 0 (HS).
                this.sheet.ActiveSheet.ColumnHeader.Cells[0, 0].Text = value;
                this.chart.Axes.Left.Title.Caption = value;
                this.chart.Axes.Left.Title.Lines = new string[] { value };
            }
        }

        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                // A null value is ignored, so the previous section and both views stay as they
                // were.
                if (value == null)
                {
                    return;
                }

                base[index] = value;
                // If value is not a T, section becomes null.
                this.section = value as T;

                // データのバインディング
                DataBinding();
            }
        }
    }
}
