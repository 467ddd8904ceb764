/*
 * Shows a cross-section chart of one dam: water level as an area on the right axis and total
 * outflow on the left, over dam and ground pictures painted behind the plot. Assigning a river
 * through the indexer builds a time-step table, fills the time combo box with one entry per row
 * and selects the first step. It then either restores fixed axis ranges or computes new ones from
 * the table's extremes and a dam spec file. Picking a time, by hand or through the play control's
 * ticks, redraws both areas from that row. The DrawObject property must be set before the indexer,
 * because the indexer reads its Name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DRARODOR.Component;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;
using DRARODOR.Data;
using DRARODOR.Forms;
using COSFIM.Controls;
using COSFIM.IO.SPEC;
using Draw.Core;

namespace COSFIM.Forms {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal partial class HorizontalGraphForm : BaseForm {
        /// <summary>
        /// Snapshots of the axis ranges, taken while the chart's axis fix is on, so that rebinding
        /// data can put the user's ranges back.
        /// </summary>
        private AxisData leftAxis = new AxisData();
        private AxisData rightAxis = new AxisData();
        public HorizontalGraphForm() {
            InitializeComponent();

            chart.Tools.Add(new Steema.TeeChart.Tools.MarksTip());
            chart.ChartLineFormat = "0.##";
            chart.PaintBackgroundEx += chart_PaintBackgroundEx;
            chart.CreatedString += chart_CreatedString;
            chart.AxisFixChanged += chart_AxisFixChanged;
            // Horizontal lines are measured on the right axis, which carries the water level.
            chart.HorizontalLineAxis = chart.Axes.Right;
            this.dam = Properties.Resources.댐_01;
            this.earth = Properties.Resources.토양;
            // Turning white transparent lets the pictures blend into the chart background.
            this.dam.MakeTransparent(Color.White);
            this.earth.MakeTransparent(Color.White);
        }

        private void chart_AxisFixChanged(object sender, EventArgs e) {
            if (chart.IsAxisFix) {
                leftAxis.SetData(chart.Axes.Left);
                rightAxis.SetData(chart.Axes.Right);
            }
        }

        /// <summary>
        /// The dam height becomes a pixel row on the right axis, and both pictures run from that
        /// row down to the bottom of the plot. With a plot width of 580, r.Width / 6 is 96 by
        /// integer division. The ground then starts 192 pixels in and fills to the right edge, and
        /// the dam starts 144 pixels in and is 96 wide. damHeight stays 0 until the indexer's
        /// non-fixed branch sets it.
        /// </summary>
        void chart_PaintBackgroundEx(object sender, PaintEventArgs e) {
            System.Drawing.Rectangle r = chart.ChartRect;
            int point = chart.Axes.Right.CalcYPosValue(damHeight);
            int height = r.Height - (point - r.Y);
            e.Graphics.DrawImage(earth, new Rectangle(new Point(r.X + r.Width / 6 * 2, point), new Size(r.Width - r.Width / 6 * 2, height)));
            e.Graphics.DrawImage(dam, new Rectangle(new Point(r.X + (int)(r.Width / 6 * 1.5), point), new Size((int)(r.Width / 6.0), height)));
        }

        /// <summary>
        /// Converts the pointer's Y pixel into values on both axes, so the tip shows the water
        /// level and the flow at that height, each to two decimals.
        /// </summary>
        void chart_CreatedString(object sender, CreateStringEventArgs e) {
            System.Text.StringBuilder sb = new StringBuilder(256);
            sb.Append(this.chart.Axes.Right.Title.Caption);
            sb.Append(" : ");
            sb.AppendLine(this.chart.Axes.Right.CalcPosPoint(e.Point.Y).ToString("0.00"));

            sb.Append(this.chart.Axes.Left.Title.Caption);
            sb.Append(" : ");
            sb.Append(this.chart.Axes.Left.CalcPosPoint(e.Point.Y).ToString("0.00"));

            e.Text = sb.ToString();
        }

        /// <summary>
        /// Each area is drawn as a flat band from the selected row. The water level (column 0) is
        /// repeated at X 1 to 3, and the total outflow (column 1) at X 0 to 1, so the two bands
        /// cover different widths.
        /// </summary>
        private void comboBox_Time_SelectedIndexChanged(object sender, EventArgs e) {
            DataTable table = new DataTable();
            table.Columns.Add("X");
            table.Columns.Add("수위");

            DataTable table2 = new DataTable();
            table2.Columns.Add("X");
            table2.Columns.Add("총방류");

            for (int i = 1; i < 4; i++) {
                DataRow row = table.NewRow();
                row["X"] = i;
                row["수위"] = DataSource.Rows[comboBox_Time.SelectedIndex][0];
                table.Rows.Add(row);
            }

            for (int i = 0; i < 2; i++) {
                DataRow row = table2.NewRow();
                row["X"] = i;
                row["총방류"] = DataSource.Rows[comboBox_Time.SelectedIndex][1];
                table2.Rows.Add(row);
            }

            this.chart[0].DataSource = table;
            this.chart[1].DataSource = table2;
        }

        /// <summary>
        /// Advances one time step per tick and stops at the last entry, or at once when the list is
        /// empty.
        /// </summary>
        private void playControl_Tick(object sender, EventArgs e) {
            if (comboBox_Time.Items.Count == 0) {
                playControl.PerformStop();
                return;
            }

            if (comboBox_Time.Items.Count == comboBox_Time.SelectedIndex + 1) {
                playControl.PerformStop();
                return;
            }

            comboBox_Time.SelectedIndex = comboBox_Time.SelectedIndex + 1;
        }

        /// <summary>
        /// Stopping rewinds to the first time step.
        /// </summary>
        private void playControl_Stop(object sender, EventArgs e) {
            if (comboBox_Time.Items.Count > 0) {
                comboBox_Time.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// GetMax and GetMin need at least one row, because they seed from row 0. DBNull counts as
        /// 0, so a blank cell can pull the minimum down to 0.
        /// </summary>
        private double GetMax(int index) {
            double value = GetValue(dataSource.Rows[0][index]);
            foreach (DataRow row in dataSource.Rows) {
                double tempData = GetValue(row[index]);

                if (value < tempData)
                    value = tempData;
            }
            return value;
        }

        private double GetMin(int index) {
            double value = GetValue(dataSource.Rows[0][index]);
            foreach (DataRow row in dataSource.Rows) {
                double tempData = GetValue(row[index]);

                if (value > tempData)
                    value = tempData;
            }
            return value;
        }

        private double GetValue(object p) {
            if (p is DBNull) {
                return 0;
            }
            return Convert.ToDouble(p);
        }

        private DataTable dataSource;
        private DataTable DataSource {
            get { return dataSource; }
            set { dataSource = value; }
        }
        private DrawObject obj;
        public DrawObject DrawObject { set { obj = value; } }
        double damHeight;
        Bitmap dam;
        Bitmap earth;

        public override DRARODOR.Data.IDataObject this[int index] {
            get {
                return base[index];
            }
            set {
                base[index] = value;
                var river = value as COSFIM.Data.River;

                // The assigned value must be a River, because its start time and time unit are
                // used without a check.
                var drawGraph = new DrawGraph.HorizontalDamDrawGraph(river, river.StartTime);
                drawGraph.ChartAddSeries(obj.Name, chart);

                DataTable table = drawGraph.CreateDataTable(obj.Name);

                DataSource = table;

                comboBox_Time.Items.Clear();
                comboBox_Time.BeginUpdate();

                for (int i = 0; i < table.Rows.Count; ++i) {
                    // Each label is the start time plus TimeUnit × i minutes. For example, with
                    // TimeUnit 10, row 3 is 30 minutes after the start.
                    comboBox_Time.Items.Add(river.StartTime.Date.AddMinutes(river.TimeUnit * i).ToString("yyyy-MM-dd HH:mm"));
                }
                comboBox_Time.EndUpdate();

                this.Text = string.Format("{0} 횡단도", obj.Name);
                // The ranges are captured before SelectedIndex = 0 binds new data and restored
                // afterwards, so the rebinding cannot move fixed axes.
                if (chart.IsAxisFix) {
                    leftAxis.SetData(chart.Axes.Left);
                    rightAxis.SetData(chart.Axes.Right);
                }

                comboBox_Time.SelectedIndex = 0;

                if (chart.IsAxisFix) {
                    leftAxis.GetData(chart.Axes.Left);
                    rightAxis.GetData(chart.Axes.Right);
                } else {
                    double max = GetMax(0);
                    // The water level axis is sized from column 0's range, and a black line marks
                    // the highest level.
                    HWaterLevelAxisManager waterLevel = new HWaterLevelAxisManager(max,
                        GetMin(0), chart.Horizontal);
                    waterLevel.Calc(chart.Axes.Right);
                    chart.ClearMaxLines();
                    chart.AddMaxStaticLine("최고수위(EL.m)", 5, max, Color.Black);

                    DamSPECReader damSPEC = new DamSPECReader(@"C:\COSFIM\GUI\DAM.SPEC");
                    double noDamageFlow = damSPEC[obj.Name].NoDamageFlow;
                    damHeight = damSPEC[obj.Name].DamHeight;

                    // The flow axis reaches at least ten times the spec's no-damage flow, even
                    // when the observed outflow is smaller.
                    HFlowAxisManager flow = new HFlowAxisManager(Math.Max(GetMax(1), noDamageFlow * 10), 0);
                    flow.Calc(chart.Axes.Left);
                }

                chart.Axes.Bottom.Automatic = true;

            }
        }

        /// <summary>
        /// lowWaterLevel comes from the last static line whose name contains "저수위". It stays 0 when
        /// no such line exists.
        /// </summary>
        internal class HWaterLevelAxisManager : MinMaxAxisManager {
            public HWaterLevelAxisManager(double maxValue, double minValue, DRARODOR.Component.ChartLineCollection staticLineList)
                : base(staticLineList) {
                    foreach (DRARODOR.Component.ChartLineData line in staticLineList) {
                        if (line.Name.IndexOf("저수위") > -1)
                            lowWaterLevel = line.Value;
                    }
                    this.maxValue = maxValue;
                    this.minValue = minValue;
            }

            /// <summary>
            /// The minimum is forced to lowWaterLevel (or the data minimum if lower), and both ends
            /// are then padded by a sixth of the span. For example, max 120 and min 100 with
            /// lowWaterLevel 90 give a span of 30 and a range of 85 to 125. The top is then
            /// recomputed as six increments above the floored minimum.
            /// </summary>
            public override void Calc(Steema.TeeChart.Axis axis) {
                base.Calc(axis);
                axis.Maximum = Math.Max(axis.Maximum, maxValue);
                axis.Minimum = lowWaterLevel;
                axis.Minimum = Math.Min(axis.Minimum, minValue);

                double value = axis.Maximum - axis.Minimum;

                axis.Maximum = (value / 6) + axis.Maximum;
                axis.Minimum = axis.Minimum - (value / 6);

                axis.Minimum = CalcMin(axis.Minimum);
                axis.Increment = CalcIncrement(axis.Minimum, axis.Maximum);
                axis.Maximum = axis.Minimum + CalcMax(axis.Increment);
            }

            /// <summary>
            /// Floors to a whole number when the magnitude is above 1, otherwise to one decimal:
            /// 85.7 gives 85, 0.37 gives 0.3, and -0.37 gives -0.4.
            /// </summary>
            protected override double CalcMin(double minValue) {
                if (Math.Abs(minValue) > 1) {
                    minValue = Math.Floor(minValue);
                }
                else {
                    minValue = Math.Floor(minValue * 10) / 10;
                }

                return minValue;
            }

            protected override double CalcMax(double increment) {
                return increment * 6;
            }

            /// <summary>
            /// Adding half a unit (0.5, or 0.05 below 1) before rounding pushes the step upward, so
            /// six steps still cover the padded span.
            /// </summary>
            protected override double CalcIncrement(double minValue, double maxValue) {
                double value = (maxValue - minValue) / 6;

                if (Math.Abs(value) > 1) {
                    value = Round(value + 0.5, 0);
                }
                else {
                    value = Round(value + 0.05, 1);
                }

                return value;
            }

            double maxValue;
            double minValue;
            double lowWaterLevel;
        }

        internal class HFlowAxisManager : MinMaxAxisManager {
            public HFlowAxisManager(double maxValue, double minValue)
                : base(new DRARODOR.Component.ChartLineCollection()) {
                    this.maxValue = maxValue;
                    this.minValue = minValue;
            }

            /// <summary>
            /// The minimum is pinned to 0 and the maximum raised by a sixth. For example, 600
            /// becomes 700, giving a raw step of 116.7, which is rounded in the hundreds band.
            /// </summary>
            public override void Calc(Steema.TeeChart.Axis axis) {
                base.Calc(axis);
                axis.Maximum = Math.Max(axis.Maximum, maxValue);
                axis.Minimum = 0;
                axis.Maximum = (axis.Maximum / 6) + axis.Maximum;

                axis.Increment = CalcIncrement(axis.Minimum, axis.Maximum);
                axis.Maximum = axis.Minimum + CalcMax(axis.Increment);
            }

            protected override double CalcMax(double increment) {
                return increment * 6;
            }

            /// <summary>
            /// Rounding goes to whole units below 10, to tens below 100 and to hundreds otherwise.
            /// Half of each unit is added first, so the step tends upward.
            /// </summary>
            protected override double CalcIncrement(double minValue, double maxValue) {
                double value = (maxValue - minValue) / 6;

                if (value < 10)
                    return Round(value + 5E-01, 0);
                else if (value < 100)
                    return Round(value + 5, -1);
                else
                    return Round(value + 50, -2);
            }

            double maxValue;
            double minValue;
        }
    }
}
