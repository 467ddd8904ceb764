/*
 * Plots one river section's water level against flow as a scatter chart built from computed
 * results, optionally overlaid with observed values. DataBinding reads the river's results into a
 * DataTable with three columns: level as elevation, level relative to the section's
 * WaterSurfaceElevation, and flow. It binds that table to series 0, and to series 1 when the
 * section is a primary point with observed data. For primary points it also draws warning, alarm
 * and plan-flood lines. The unit combo box switches the Y column between elevation and relative
 * level, redrawing those lines in the same unit. It relies on the `point` field set by
 * DataBinding. Axis ranges come either from the stored LeftAxis/RightAxis settings when IsAxisFix
 * is set, or from the two nested axis managers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DRARODOR.Component;
using DRARODOR.Controls.Default;
using COSFIM.Controls;
using COSFIM.Model;
using FLDWAV;
using FLDWAV.Data;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Chart = DRARODOR.Component.Chart;

namespace FLDWAV.Forms
{
    /// <summary>
    /// WFGraph에 대한 요약 설명입니다.
    /// </summary>
    internal class WFGraph : BaseGraph
    {
        #region -  Fields    - 

        #region  - private fields  -

        private IContainer components;
        private ImageList imageList1;
        /// <summary>
        /// The primary point for the bound section; null when the section has none. The unit
        /// handler reads it to draw threshold lines.
        /// </summary>
        private FLDWAV.Data.PrimaryPoint point;
        private DefaultLabel label1;
        /// <summary>
        /// Index 0 selects elevation and index 1 relative level; DataBinding hides the combo box
        /// for sections without a primary point.
        /// </summary>
        private ComboBox comboBox_m;
        private Chart chart;
        private DefaultLabel label2;
        /// <summary>
        /// The computed level-flow series; DataBinding re-adds it first so it is always series 0.
        /// </summary>
        private Points points1;

        #endregion

        #endregion

        #region - Constructors  -

        /// <summary>
        /// 그래프 컨트롤 객체를 생성하는 생성자입니다.
        /// </summary>
        public WFGraph()
        {
            InitializeComponent();

            // Adds a hover tip; its text is built in chart_CreatedString.
            this.chart.Tools.Add(new MarksTip());
        }

        #endregion

        #region - Properties    -

        /// <summary>
        /// 그래프의 제목을 가져오거나 설정합니다.
        /// </summary>
        protected override string Title
        {
            set
            {
                // Keeps the base title and the chart title in sync.
                base.Title = value;
                this.chart.Title = value;
            }
        }

        #endregion

        #region - Methods       -

        #region  - public methods  -

        #region - DataBinding -

        /// <summary>
        /// 매개변수 객체들로 초기화 시킵니다.
        /// </summary>
        /// <param name="river">강 객체</param>
        /// <param name="sectionNumber">해당 지점 번호</param>
        public override void DataBinding(River river, int sectionNumber)
        {
            base.DataBinding(river, sectionNumber);

            // Clearing and re-adding points1 makes chart[0] the computed series. The observed
            // series can only become chart[1].
            this.chart.Series.Clear();
            this.chart.Series.Add(this.points1);


            // Called before OWLData, OQTData and FLDData are read below.
            river.ReadResult();

            DataTable data = new DataTable();
            DataTable fldData = null;
            // Clears the previous binding's static lines so they do not carry over to a new
            // section.
            this.chart.Horizontal.Clear();
            this.chart.Vertical.Clear();


            // With a null result, the null branch uses elevation in both level columns and adds no
            // threshold lines and no observed series.
            this.point = river.PrimaryPointList[sectionNumber];
            if (this.point == null)
            {
                this.Title = string.Format("{0} 지점 {1} 수위-유량 곡선", river.Name, sectionNumber.ToString());
                this.comboBox_m.Visible = false;
                data.Columns.Add("수위(EL.m)", typeof(double));
                data.Columns.Add("수위(m)", typeof(double));
                data.Columns.Add("유량(㎥/s)", typeof(double));
            }
            else
            {
                Points fldPoint;

                this.Title = string.Format("{0} 지점 {1} 수위-유량 곡선", river.Name, this.point.Name);
                this.chart.AddStaticLine("주의보(EL.m)", this.point.WarningElevation, ConstColor.WarningElevation);
                this.chart.AddStaticLine("경보 수위(EL.m)", this.point.AlramElevation, ConstColor.AlramElevation);
                this.chart.AddStaticLine("계획홍수위(EL.m)", this.point.PlanElevation, ConstColor.PlanElevation);

                data.Columns.Add("수위(EL.m)", typeof(double));
                data.Columns.Add("수위(m)", typeof(double));
                data.Columns.Add("유량(㎥/s)", typeof(double));

                fldData = new DataTable();
                fldData.Columns.Add("관측수위(EL.m)", typeof(double));
                fldData.Columns.Add("관측수위(m)", typeof(double));
                fldData.Columns.Add("관측유량(㎥/s)", typeof(double));

                if (river.FLDData != null)
                {
                    fldPoint = new Points();
                    fldPoint.Pointer.Brush.Color = System.Drawing.Color.Red;
                    fldPoint.Pointer.Pen.Color = System.Drawing.Color.Red;
                    fldPoint.Pointer.HorizSize = 1;
                    fldPoint.Pointer.Style = PointerStyles.Diamond;
                    fldPoint.Pointer.VertSize = 1;
                    fldPoint.Title = "관측수위-유량";
                    this.chart.Series.Add(fldPoint);
                }
            }

            // Stops at ReadDataCount, or earlier if OWLData has fewer rows. sectionNumber is
            // 1-based, so section 5 reads element 4 of each row.
            for (int i = 0; i < river.ReadDataCount; i++)
            {
                if (river.OWLData.Count < i + 1)
                {
                    break;
                }

                DataRow row = data.NewRow();
                if (this.point == null)
                {
                    row[0] = river.OWLData[i][sectionNumber - 1];
                    row[1] = river.OWLData[i][sectionNumber - 1];
                    row[2] = river.OQTData[i][sectionNumber - 1];
                }
                else
                {
                    //관측 데이터 검색
                    if (river.FLDData != null)
                    {
                        // FLDData rows hold three values for each primary point, and index is this
                        // section's position in the list. With index 2, the code reads relative
                        // level from element 6, elevation from 7 and flow from 8.
                        int index = river.PrimaryPointList.GetIndex(sectionNumber);
                        
                        // The observed data may be shorter than the computed rows; observed rows
                        // are only added while FLDData still has them.
                        if (river.FLDData.Count > i)
                        {
                            DataRow fldRow = fldData.NewRow();

                            fldRow[0] = river.FLDData[i][index * 3 + 1];
                            fldRow[1] = river.FLDData[i][index * 3];
                            fldRow[2] = river.FLDData[i][index * 3 + 2];
                            fldData.Rows.Add(fldRow);
                        }
                    }

                    row[0] = river.OWLData[i][sectionNumber - 1];
                    // The relative level subtracts the base elevation, so 25.3 with a base of 20.0
                    // gives 5.3.
                    row[1] = river.OWLData[i][sectionNumber - 1] - this.point.WaterSurfaceElevation;
                    row[2] = river.OQTData[i][sectionNumber - 1];
                }
                data.Rows.Add(row);
            }

            // With fixed axes, SetData is applied to the left and bottom axes before the series
            // are rebound, and GetData is applied after. RightAxis pairs with the bottom (flow)
            // axis.
            if (this.chart.IsAxisFix)
            {
                this.LeftAxis.SetData(this.chart.Axes.Left);
                this.RightAxis.SetData(this.chart.Axes.Bottom);
            }

            if (this.point == null)
            {
                this.chart[0].DataSource = data;
                this.chart[0].XValues.DataMember = "유량(㎥/s)";
                this.chart[0].YValues.DataMember = "수위(EL.m)";
            }
            else
            {
                this.chart[0].DataSource = data;
                this.chart[0].XValues.DataMember = "유량(㎥/s)";
                this.chart[0].YValues.DataMember = "수위(EL.m)";
                // chart[1] is bound only when it exists; it is added above only when FLDData is
                // present.
                if (this.chart.Series.Count == 2)
                {
                    this.chart[1].DataSource = fldData;
                    this.chart[1].XValues.DataMember = "관측유량(㎥/s)";
                    this.chart[1].YValues.DataMember = "관측수위(EL.m)";
                }
            }

            // On the first bind the index changes from -1 and the unit handler runs, clearing and
            // re-adding the threshold lines in elevation units. If the index is already 0, no
            // event fires and the lines drawn above remain.
            this.comboBox_m.SelectedIndex = 0;

            if (this.chart.IsAxisFix)
            {
                this.LeftAxis.GetData(this.chart.Axes.Left);
                this.RightAxis.GetData(this.chart.Axes.Bottom);
            }
            else
            {
                // Automatic ranges: the level axis is sized from the data and the horizontal
                // static lines, and the flow axis from the largest X value.
                WLAxisManage leftManager = new WLAxisManage(this.chart.Horizontal);
                leftManager.Calc(this.chart.Axes.Left);

                FluxAxisManager manager = new FluxAxisManager();
                manager.Calc(this.chart.Axes.Bottom);
            }
        }
        #endregion

        #endregion

        #region  - private methods  -

        #region - Controls Event -

        /// <summary>
        /// 차트에 툴팁 문자열을 만듭니다.
        /// </summary>
        private void chart_CreatedString(object sender, CreateStringEventArgs e)
        {
            // Converts the hovered pixel to axis values with CalcPosPoint and shows each value
            // with two decimals. The left (level) value goes on the first line and the bottom
            // (flow) value on the second.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(256);

            builder.Append(this.chart.Axes.Left.Title.Caption);
            builder.Append(" : ");
            builder.AppendLine(this.chart.Axes.Left.CalcPosPoint(e.Point.Y).ToString("0.00"));
            builder.Append(this.chart.Axes.Bottom.Title.Caption);
            builder.Append(" : ");
            builder.Append(this.chart.Axes.Bottom.CalcPosPoint(e.Point.X).ToString("0.00"));
            e.Text = builder.ToString();
        }

        /// <summary>
        /// 단위를 바꾸었을 때 Y의 값을 수정 및 경계선의 수치를 수정합니다.
        /// </summary>
        private void comboBox_m_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Removes lines in the old unit before drawing them in the new one.
            this.chart.ClearStaticLines(StaticLineMode.Y);

            // The selected item's text becomes the Y data member and the left axis caption.
            this.chart[0].YValues.DataMember = this.comboBox_m.SelectedItem.ToString();
            this.chart.Axes.Left.Title.Caption = this.chart[0].YValues.DataMember;
            if (this.chart.Series.Count == 2)
            {
                // The observed series follows the same choice: index 0 uses the observed elevation
                // column, anything else the relative column.
                this.chart[1].YValues.DataMember = this.comboBox_m.SelectedIndex == 0 ? "관측수위(EL.m)" : "관측수위(m)";
            }

            if (this.point != null)
            {
                if (this.comboBox_m.SelectedIndex == 0)
                {
                    this.chart.AddStaticLine("주의보(EL.m)", this.point.WarningElevation, ConstColor.WarningElevation);
                    this.chart.AddStaticLine("경보 수위(EL.m)", this.point.AlramElevation, ConstColor.AlramElevation);
                    this.chart.AddStaticLine("계획홍수위(EL.m)", this.point.PlanElevation, ConstColor.PlanElevation);
                }
                else
                {
                    // Relative thresholds subtract the base elevation, so a warning level of 23.0
                    // over a base of 20.0 is drawn at 3.0.
                    this.chart.AddStaticLine("주의보(m)", this.point.WarningElevation - this.point.WaterSurfaceElevation, ConstColor.WarningElevation);
                    this.chart.AddStaticLine("경보 수위(m)", this.point.AlramElevation - this.point.WaterSurfaceElevation, ConstColor.AlramElevation);
                    this.chart.AddStaticLine("계획홍수위(m)", this.point.PlanElevation - this.point.WaterSurfaceElevation, ConstColor.PlanElevation);
                }
            }

            // Only the level axis depends on the unit, so the flow axis is left unchanged.
            if (this.chart.IsAxisFix)
            {
                this.LeftAxis.GetData(this.chart.Axes.Left);
            }
            else
            {
                WLAxisManage leftManager = new WLAxisManage(this.chart.Horizontal);
                leftManager.Calc(this.chart.Axes.Left);
            }
        }

        #endregion

        #endregion

        #region - override methods  -

        /// <summary>
        /// 사용 중인 리소스를 Dispose합니다.
        /// </summary>
        /// <param name="disposing">Dispose여부</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only when it exists; the
            // base class then releases its own resources.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region  - Component Designer generated code -

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WFGraph));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.comboBox_m = new System.Windows.Forms.ComboBox();
            this.chart = new DRARODOR.Component.Chart();
            this.label2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.points1 = new Steema.TeeChart.Styles.Points();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(240, 255, 252);
            this.label1.Location = new System.Drawing.Point(12, 372);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "수위(El.m)";
            // 
            // comboBox_m
            // 
            this.comboBox_m.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_m.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_m.FormattingEnabled = true;
            this.comboBox_m.Items.AddRange(new object[] {
            "수위(El.m)",
            "수위(m)"});
            this.comboBox_m.Location = new System.Drawing.Point(12, 364);
            this.comboBox_m.Name = "comboBox_m";
            this.comboBox_m.Size = new System.Drawing.Size(121, 20);
            this.comboBox_m.TabIndex = 2;
            this.comboBox_m.SelectedIndexChanged += new System.EventHandler(this.comboBox_m_SelectedIndexChanged);
            // 
            // chart
            // 
            this.chart.Aspect.View3D = false;
            this.chart.Axes.Bottom.AxisPen.Visible = false;
            this.chart.Axes.Bottom.AxisPen.Width = 0;
            this.chart.Axes.Bottom.Labels.DateTimeFormat = "dd일 HH시";
            this.chart.Axes.Bottom.Labels.RoundFirstLabel = false;
            this.chart.Axes.Bottom.MinorTicks.Visible = false;
            this.chart.Axes.Bottom.Ticks.Visible = false;
            this.chart.Axes.Bottom.Title.Caption = "유량(㎥/s)";
            this.chart.Axes.Bottom.Title.Lines = new string[] {
        "유량(㎥/s)"};
            this.chart.Axes.Bottom.Title.Visible = false;
            this.chart.Axes.Left.AxisPen.Width = 0;
            this.chart.Axes.Left.Labels.RoundFirstLabel = false;
            this.chart.Axes.Left.MinorTicks.Visible = false;
            this.chart.Axes.Left.Ticks.Visible = false;
            this.chart.Axes.Left.Title.Caption = "수위(El.m)";
            this.chart.Axes.Left.Title.Lines = new string[] {
        "수위(El.m)"};
            this.chart.Axes.Left.Title.Visible = false;
            this.chart.Axes.Right.AxisPen.Visible = false;
            this.chart.Axes.Right.Grid.Visible = false;
            this.chart.Axes.Right.Labels.RoundFirstLabel = false;
            this.chart.Axes.Right.MinorTicks.Visible = false;
            this.chart.Axes.Right.Ticks.Visible = false;
            this.chart.Axes.Right.Title.Caption = "유속(m/s)";
            this.chart.Axes.Right.Title.Lines = new string[] {
        "유속(m/s)"};
            this.chart.Axes.Right.Title.Visible = false;
            this.chart.BackColor = System.Drawing.Color.FromArgb(240, 255, 252);
            this.chart.ChartLineFormat = "0.0";
            this.chart.Cursor = System.Windows.Forms.Cursors.Default;
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart.Header.Lines = new string[] {
        "TeeChart"};
            this.chart.HorizontalLineAxis = this.chart.Axes.Left;
            this.chart.IsSeriesValueChange = false;
            this.chart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.chart.Legend.CheckBoxes = true;
            this.chart.Legend.FontSeriesColor = true;
            this.chart.Legend.Shadow.Visible = false;
            this.chart.Legend.Symbol.Visible = false;
            this.chart.Legend.Transparent = true;
            this.chart.Location = new System.Drawing.Point(0, 0);
            this.chart.Name = "chart";
            this.chart.Panel.Brush.Color = System.Drawing.Color.White;
            this.chart.Series.Add(this.points1);
            this.chart.Size = new System.Drawing.Size(595, 393);
            this.chart.TabIndex = 0;
            this.chart.Title = "TeeChart";
            this.chart.UseXValueDateTime = false;
            this.chart.CreatedString += new DRARODOR.Component.ChartCreatedStringHandler(this.chart_CreatedString);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(518, 372);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "유량(㎥/s)";
            // 
            // points1
            // 
            this.points1.Pointer.Brush.Color = System.Drawing.Color.FromArgb(254, 0, 0, 255);
            this.points1.Pointer.HorizSize = 1;
            this.points1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Diamond;
            this.points1.Pointer.VertSize = 1;
            this.points1.Title = "수위-유량";
            // 
            // WFGraph
            // 
            this.ClientSize = new System.Drawing.Size(595, 393);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox_m);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chart);
            this.Name = "WFGraph";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region - internal classes  -

        #region - "FluxAxisManager" class -

        /// <summary>
        /// 계획홍수량 계산하는 매니저 클래스
        /// </summary>
        private class FluxAxisManager : BaseAxisManager
        {
            #region - Methods       -

            #region  - public methods  -

            /// <summary>
            /// 설정된 속성에 따라 v축의 값을 계산합니다.
            /// </summary>
            /// <param name="axis">계산할 축</param>
            public override void Calc(Steema.TeeChart.Axis axis)
            {
                // Sets the maximum to 110% of the largest X value, derives an increment for six
                // intervals, then resets the maximum to six increments counted from zero. The
                // minimum is left as it was.
                axis.Automatic = false;
                axis.Maximum = axis.MaxXValue * 1.1;
                axis.Increment = CalcIncrement(axis.Minimum, axis.Maximum);
                axis.Maximum = CalcMax(axis.Increment);
            }
            #endregion

            #region  - protected methods  -

            /// <summary>
            /// 최대값을 구하는 함수입니다.
            /// </summary>
            /// <param name="increment">자릿수</param>
            /// <returns>구한 최대값</returns>
            protected override double CalcMax(double increment)
            {
                return increment * 6;
            }

            /// <summary>
            /// 수치단위원점을 구하는 함수입니다.
            /// </summary>
            /// <param name="minValue">최소값</param>
            /// <param name="maxValue">최대값</param>
            /// <returns>구한 수치단위원점</returns>
            protected override double CalcIncrement(double minValue, double maxValue)
            {
                // Targets six intervals. Results below 10, below 100 and from 100 up add 0.5, 5
                // and 50 respectively before Round is called with 0, -1 or -2.
                double result = (maxValue - minValue) / 6;

                if (result < 10)
                {
                    return Round(result + 0.5, 0);
                }
                else if (result < 100)
                {
                    return Round(result + 5.0, -1);
                }
                else
                {
                    return Round(result + 50.0, -2);
                }
            }
            #endregion

            #endregion
        }

        /// <summary>
        /// 수위 Axis에 대한 설정 클래스입니다.
        /// MinMaxAxisManager 클래스를 상속받고 축이 정수로 이루어지도록 변경한다.
        /// </summary>
        internal class WLAxisManage : MinMaxAxisManager
        {
            #region - Constructors  -

            /// <summary>
            /// 상수선들(ChartLineCollection)을 매개변수로 받아 생성자입니다.
            /// </summary>
            /// <param name="horizontal">상수선</param>
            public WLAxisManage(ChartLineCollection horizontal)
                : base(horizontal)
            {
            }

            #endregion

            #region - Methods -

            #region  - override members   -

            /// <summary>
            /// 설정된 속성에 따라 v축의 값을 계산합니다.
            /// </summary>
            /// <param name="axis">계산할 축</param>
            public override void Calc(Axis axis)
            {
                // The base calculation runs first, and the range is then widened to cover the
                // data's own Y extremes.
                base.Calc(axis);

                axis.Labels.ValueFormat = "#,##0.00";

                #region - Y축의 범위를 결정 -

                axis.Maximum = Math.Max(axis.Maximum, axis.MaxYValue);
                axis.Minimum = Math.Min(axis.Minimum, axis.MinYValue);

                double temp = axis.Maximum - axis.Minimum;
                // Pads the top by a sixth of the range. The bottom restarts from the data minimum,
                // not the widened minimum, minus the same sixth.
                axis.Maximum = temp / 6 + axis.Maximum;
                axis.Minimum = axis.MinYValue - (temp / 6);

                // Example: a range of 10 to 22 gives temp 12, a maximum of 24 and, with MinYValue
                // 10, a minimum of 8. CalcMin keeps 8.0, the increment is (24 - 8) / 6 ≈ 2.67,
                // rounded to 3, and the maximum becomes 8 + 18 = 26.
                axis.Minimum = this.CalcMin(axis.Minimum);
                double min = this.CalcIncrement(axis.Minimum, axis.Maximum);
                // A negative increment is clamped to 0.
                axis.Increment = min < 0 ? 0 : min;

                // The maximum is measured from the minimum, so the axis always spans exactly six
                // increments.
                axis.Maximum = axis.Minimum + CalcMax(axis.Increment);

                #endregion
            }

            /// <summary>
            /// 최소값을 구하는 함수입니다.
            /// </summary>
            /// <param name="minValue">최소값</param>
            /// <returns>구한 최소값</returns>
            protected override double CalcMin(double minValue)
            {
                // Larger values are rounded down more coarsely: whole metres above 10, tenths above 1,
                // hundredths otherwise.
                if (minValue > 10)
                {
                    // Example: 12.7 becomes 12, and 3.46 becomes 3.4.
                    minValue = Math.Floor(minValue);
                }
                else if (minValue > 1)
                {
                    minValue = Math.Floor(minValue * 10) / 10;
                }
                else
                {
                    // Negative values also land here, so -0.123 floors to -0.13 and 0.567 to 0.56.
                    minValue = Math.Floor(minValue * 100) / 100;
                }
                return minValue;
            }

            /// <summary>
            /// 최대값을 구하는 함수입니다.
            /// </summary>
            /// <param name="increment">자릿수</param>
            /// <returns>구한 최대값</returns>
            protected override double CalcMax(double increment)
            {
                return increment * 6;
            }

            /// <summary>
            /// 수치단위원점을 구하는 함수입니다.
            /// </summary>
            /// <param name="minValue">최소값</param>
            /// <param name="maxValue">최대값</param>
            /// <returns>구한 수치단위원점</returns>
            protected override double CalcIncrement(double minValue, double maxValue)
            {
                // Adds half a step at the chosen precision before rounding, so 0.37 becomes 0.4
                // and 0.037 becomes 0.04. Math.Round rounds midpoints to even, so a result of
                // exactly 2.0 becomes 2.5 and then 2.
                double result = (maxValue - minValue) / 6;

                if (result > 1)
                {
                    result = Math.Round(result + 0.5, 0);
                }
                else if (result > 0.1)
                {
                    result = Math.Round(result + 0.05, 1);
                }
                else
                {
                    result = Math.Round(result + 0.005, 2);
                }
                return result;
            }
            #endregion

            #endregion
        }
        #endregion

        #endregion

        #endregion
    }
}
