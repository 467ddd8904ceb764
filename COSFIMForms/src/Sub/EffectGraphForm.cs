/*
 * Shows two calculated water-level series for one river item, either as their peak values or
 * stepped through time as an animation. Assigning an item through the indexer builds the series
 * and a row-per-time-step DataTable with HnOBSWLEffectDrawGraph, fills the time combo box, scales
 * the left axis over both columns and selects max mode. The radio-button handler, combo selection
 * and play-control events then rebind both series to a new two-row table. DrawObject must be set
 * before an item is assigned, because its Name labels the series and the caption.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using DRARODOR.Component;

namespace COSFIM.Forms.Sub
{
    partial class EffectGraphForm : DRARODOR.Forms.BaseForm
    {
        Draw.Core.DrawObject obj;
        Bitmap background;

        /// <summary>
        /// Holds one row per time step, with the WI level in column 0 and the W0 level in column 1.
        /// GetMax and GetMin read Rows[0] first, so they throw on an empty table.
        /// </summary>
        DataTable dataSource;
        public DataTable DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        public override DRARODOR.Data.IDataObject this[int index]
        {
            get { return base[index]; }
            set
            {
                base[index] = value;

                // A value that is not a Data.River becomes null here, and the next statement then
                // throws on item.StartTime.
                Data.River item = value as Data.River;

                Forms.DrawGraph.HnOBSWLEffectDrawGraph drawGraph =
                    new Forms.DrawGraph.HnOBSWLEffectDrawGraph(item, item.StartTime);

                drawGraph.ChartAddSeries(obj.Name, this.chart);

                DataTable table = drawGraph.CreateDataTable(obj.Name);

                DataSource = table;

                comboBox_Time.Items.Clear();

                comboBox_Time.BeginUpdate();

				// Row i is labelled midnight of StartTime's date plus i*TimeUnit minutes. For
				// example, TimeUnit 10 gives 00:00, 00:10 and 00:20, whatever StartTime's own time
				// of day is.
				for (int i = 0; i < table.Rows.Count; i++)
				{
					comboBox_Time.Items.Add(item.StartTime.Date.AddMinutes(item.TimeUnit * i).ToString("yyyy-MM-dd HH:mm"));
				}

                comboBox_Time.EndUpdate();

                // GetMax and GetMin scan both columns, so the axis range covers both series.
                EffectGraphForm.AxisManager axis =
                    new AxisManager(GetMax(), GetMin(), this.chart.Horizontal);
                
                axis.Calc(this.chart.Axes.Left);

                // This switches the bottom axis from the designer's fixed 0 to 24 range to
                // automatic scaling.
                this.chart.Axes.Bottom.Automatic = true;

                // radioButton2 starts checked, so the first assignment raises CheckedChanged and
                // binds the peak-value table. If radioButton1 is already checked, no event is
                // raised.
                this.radioButton1.Checked = true;

                this.Text = string.Format("{0} 수위국 조절효과 실적", obj.Name);
            }
        }

        public Draw.Core.DrawObject DrawObject
        {
            set { this.obj = value; }
        }

        /// <summary>
        /// Widens the base axis range to include the given data max and min, then pads and snaps it
        /// to six steps.
        /// </summary>
        internal class AxisManager : COSFIM.Controls.MinMaxAxisManager
        {
            double maxValue;
            double minValue;

            public AxisManager(double maxValue, double minValue, ChartLineCollection staticLineList)
                : base(staticLineList)
            {
                this.maxValue = maxValue;
                this.minValue = minValue;
            }

            /// <summary>
            /// Worked example: a max of 12 and a min of 6 give a range of 6, padded by 1 to 13 and
            /// 5. CalcMin(5) returns 5, the increment is Round(1.833, 0), and Maximum is 5 plus six
            /// increments.
            /// </summary>
            public override void Calc(Axis axis)
            {
                base.Calc(axis);

                axis.Maximum = Math.Max(axis.Maximum, maxValue);
                axis.Minimum = Math.Min(axis.Minimum, minValue);

                double range = axis.Maximum - axis.Minimum;

                axis.Maximum += range / 6;
                axis.Minimum -= range / 6;

                axis.Minimum = CalcMin(axis.Minimum);
                axis.Increment = CalcIncrement(axis.Minimum, axis.Maximum);
                axis.Maximum = axis.Minimum + CalcMax(axis.Increment);
            }

            protected override double CalcMin(double minValue)
            {
                // Values are floored to whole units when their magnitude exceeds 1 and to tenths
                // otherwise. For example, 5.7 becomes 5, 0.37 becomes 0.3 and -0.37 becomes -0.4.
                if (Math.Abs(minValue) > 1)
                {
                    minValue = Math.Floor(minValue);
                }
                else
                {
                    minValue = Math.Floor(minValue * 10) / 10;
                }

                return minValue;
            }

            protected override double CalcMax(double increment)
            {
                // Six increments match the six-way split in CalcIncrement, so the axis spans
                // exactly six steps from the snapped minimum.
                return increment * 6;
            }

            protected override double CalcIncrement(double minValue, double maxValue)
            {
                // Adding 0.5, or 0.05 for steps of 1 or less, before rounding biases the step
                // upward.
                double result = (maxValue - minValue) / 6;

                if (Math.Abs(result) > 1)
                {
                    result = Round(result + 0.5, 0);
                }
                else
                {
                    result = Round(result + 0.05, 1);
                }

                return result;
            }
        }

        public EffectGraphForm()
        {
            InitializeComponent();

            this.chart.CreatedString += new ChartCreatedStringHandler(chart_CreatedString);
            this.chart.PaintBackgroundEx += new PaintEventHandler(chart_PaintBackgroundEx);

            // The resource image has white made transparent so it can be painted behind the series
            // by chart_PaintBackgroundEx.
            background = Properties.Resources.교량1;
            background.MakeTransparent(Color.White);

            this.chart.Tools.Add(new Steema.TeeChart.Tools.MarksTip());
            this.chart.ChartLineFormat = "0.##";
        }

        void chart_PaintBackgroundEx(object sender, PaintEventArgs e)
        {
            // The image is stretched over the left two thirds of the plot rectangle and its full
            // height. For example, a plot 600 px wide gives an image 400 px wide.
            e.Graphics.DrawImage(background, new Rectangle(this.chart.ChartRect.Location, new Size((int)(this.chart.ChartRect.Width / 3f * 2f), this.chart.ChartRect.Height)));
        }

        void chart_CreatedString(object sender, CreateStringEventArgs e)
        {
            StringBuilder sb = new StringBuilder(256);

            sb.Append(this.chart.Axes.Left.Title.Caption);
            sb.Append(" : ");

            // Maps the point's Y pixel back to a left-axis value so the tip reads as the axis
            // title plus the level at two decimals.
            sb.Append(this.chart.Axes.Left.CalcPosPoint(e.Point.Y).ToString("0.00"));

            e.Text = sb.ToString();
        }

        private void comboBox_Time_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 계산수위-WI
            DataTable dataTable = new System.Data.DataTable();
			dataTable.Columns.Add("X");
			dataTable.Columns.Add("계산수위-WI");
			dataTable.Columns.Add("계산수위-W0");

			// Both rows repeat the selected step's WI and W0 values at X 0 and 1, so each area
			// draws as a flat band at that level.
			for (int i = 0; i < 2; i++)
			{
				DataRow row = dataTable.NewRow();

				row["X"] = i;
				row["계산수위-WI"] = this.DataSource.Rows[comboBox_Time.SelectedIndex][0];
				row["계산수위-W0"] = this.DataSource.Rows[comboBox_Time.SelectedIndex][1];

				dataTable.Rows.Add(row);
			}

			this.chart[0].DataSource = dataTable;
			this.chart[1].DataSource = dataTable;
        }

        private void playControl_Tick(object sender, EventArgs e)
        {
            if (comboBox_Time.Items.Count == 0)
            {
                this.playControl.PerformStop();
                return;
            }

            // Playback stops on the last item; otherwise each tick moves one step, which rebinds
            // the chart through SelectedIndexChanged.
            if (comboBox_Time.Items.Count == comboBox_Time.SelectedIndex + 1)
            {
                this.playControl.PerformStop();
                return;
            }
            else
            {
                comboBox_Time.SelectedIndex += 1;
            }
        }

        private void playControl_Stop(object sender, EventArgs e)
        {
            if (comboBox_Time.Items.Count > 0)
            {
                // Rewinding to the first step raises SelectedIndexChanged and redraws only if the
                // index actually changes.
                comboBox_Time.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Both radio buttons share this handler, so a mode switch can run it twice. It reads
        /// radioButton1.Checked each time rather than the sender.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                this.Label3.Visible = false;
                this.comboBox_Time.Visible = false;
                this.playControl.Visible = false;

                this.playControl.PerformStop();

                DataBinding();
            }
            else
            {
                this.Label3.Visible = true;
                this.comboBox_Time.Visible = true;
                this.playControl.Visible = true;

                // Setting index 0 raises SelectedIndexChanged only when the index changes, so the
                // handler is also called directly to rebind the chart.
                comboBox_Time.SelectedIndex = 0;
                comboBox_Time_SelectedIndexChanged(this.comboBox_Time, EventArgs.Empty);
            }
        }

        private double GetMax(int column)
        {
            // Returns the largest value in one column, seeded from row 0.
            double result = GetValue(dataSource.Rows[0][column]);

            foreach (DataRow row in dataSource.Rows)
            {
                double value = GetValue(row[column]);

                if (result < value)
                {
                    result = value;
                }
            }

            return result;
        }

        private double GetMax()
        {
            // Returns the largest value across both columns, so the axis fits whichever series
            // peaks higher.
            double result = GetValue(dataSource.Rows[0][0]);

            foreach (DataRow row in dataSource.Rows)
            {
                double value = GetValue(row[0]);

                if (result < value)
                {
                    result = value;
                }

                value = GetValue(row[1]);

                if (result < value)
                {
                    result = value;
                }
            }

            return result;
        } 

        private double GetMin()
        {
            // Returns the smallest value across both columns, mirroring GetMax().
            double result = GetValue(dataSource.Rows[0][0]);

            foreach (DataRow row in dataSource.Rows)
            {
                double value = GetValue(row[0]);

                if (result > value)
                {
                    result = value;
                }

                value = GetValue(row[1]);

                if (result > value)
                {
                    result = value;
                }
            }

            return result;
        }

        private double GetValue(object p)
        {
            // Empty cells count as 0, so a gap pulls a minimum down to 0.
            if (p is DBNull)
            {
                return 0;
            }
            else
            {
                return Convert.ToDouble(p);
            }
        }

        private void DataBinding()
        {
			DataTable dataTable = new System.Data.DataTable();
			dataTable.Columns.Add("X");
			dataTable.Columns.Add("계산수위-WI");
			dataTable.Columns.Add("계산수위-W0");

            // In max mode each series is drawn flat at its own column's peak, and the two peaks
            // can come from different time steps.
            double maximumWI = GetMax(0);
            double maximumW0 = GetMax(1);
            
			for (int i = 0; i < 2; i++)
			{
				DataRow row = dataTable.NewRow();

				row["X"] = i;
				row["계산수위-WI"] = maximumWI;
				row["계산수위-W0"] = maximumW0;

				dataTable.Rows.Add(row);
			}

			this.chart[0].DataSource = dataTable;
			this.chart[1].DataSource = dataTable;
        }
    }
}
