/*
 * Shows one water-level table as a single blue line chart with dates on the bottom axis. Callers
 * use only setters: DataSource rebuilds the series from the table's rows and shows the window,
 * while DataString and DateTimeFormat adjust the axes. Those two can be set before or after the
 * data, since they change axis settings rather than points.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Steema.TeeChart;
using Steema.TeeChart.Styles;

using DRARODOR;
using DRARODOR.Forms;

namespace COSFIM.Forms
{
    /// <summary>
    /// Chart window for one water-level table: column 0 holds the time, column 1 the level.
    /// </summary>
    internal class WLChartForm : BaseForm, IDataChartForm
    {
        private IContainer components;
        private DataChart chart;

        public WLChartForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Needs a non-null table with at least two columns.
        /// </summary>
        public DataTable DataSource
        {
            set
            {
                // Repainting stays off while points are added so the chart draws once, after the
                // loop.
                this.chart.AutoRepaint = false;
                // Each assignment replaces the old series, so only one table is shown at a time.
                this.chart.Series.Clear();
                var series = new FastLine()
                {
                    Title = "수위",
                    Color = Color.Blue,
                    LinePen = { Width = 2 },
                    VertAxis = VerticalAxis.Left,
                };
                // The table name titles both the chart and the window.
                this.chart.Title = value.TableName;
                this.Text = value.TableName + " 수위자료";
                this.chart.Series.Add(series);
                
                DateTime t;
                double y;
                foreach(DataRow r in value.Rows)
                {
                    // Rows whose time or level does not parse are skipped silently, so blank or
                    // header rows never reach the chart.
                    if (DateTime.TryParse(r[0].ToString(), out t) && double.TryParse(r[1].ToString(), out y))
                    {
                        // Points go to series 0, the single series added above.
                        this.chart[0].Add(t, y);
                    }
                }
                this.chart.AutoRepaint = true;
                // Showing after the points are added means the window opens already filled.
                this.Show();
            }
        }
        public string DataString
        {
            // The left axis title starts hidden in InitializeComponent, so this changes the
            // caption only.
            set { this.chart.Axes.Left.Title.Caption = value; }
        }
        /// <summary>
        /// Both formats are set because the bottom axis shows time values.
        /// </summary>
        public string DateTimeFormat
        {
            set
            {
                this.chart.Axes.Bottom.Labels.DateTimeFormat = value;
                this.chart.Axes.Bottom.Labels.ValueFormat = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bottom axis starts with a default date format that DateTimeFormat can replace, and
        /// UseXValueDateTime makes x values read as dates.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WLChartForm));
            this.chart = new DataChart();
            base.SuspendLayout();
            //
            // chart
            //
            this.chart.Aspect.View3D = false;
            this.chart.Axes.Bottom.AxisPen.Visible = false;
            this.chart.Axes.Bottom.AxisPen.Width = 0;
            this.chart.Axes.Bottom.Labels.DateTimeFormat = "dd일HH시";
            this.chart.Axes.Bottom.Labels.ValueFormat = "dd일HH시";
            this.chart.Axes.Bottom.MinorTicks.Visible = false;
            this.chart.Axes.Bottom.Ticks.Visible = false;
            this.chart.Axes.Bottom.Title.Caption = "날짜";
            this.chart.Axes.Bottom.Title.Lines = new string[] { "날짜" };
            this.chart.Axes.Bottom.Title.Visible = false;
            this.chart.Axes.Left.AxisPen.Width = 0;
            this.chart.Axes.Left.Labels.RoundFirstLabel = false;
            this.chart.Axes.Left.MinorTicks.Visible = false;
            this.chart.Axes.Left.Ticks.Visible = false;
            this.chart.Axes.Left.Title.Caption = "수위(m)";
            this.chart.Axes.Left.Title.Lines = new string[] { "수위(m)" };
            this.chart.Axes.Left.Title.Visible = false;
            this.chart.Axes.Right.AxisPen.Width = 0;
            this.chart.Axes.Right.Labels.RoundFirstLabel = false;
            this.chart.Axes.Right.MinorTicks.Visible = false;
            this.chart.Axes.Right.Ticks.Visible = false;
            this.chart.Axes.Right.Title.Visible = false;
            this.chart.BackColor = Color.FromArgb(244, 244, 250);
            this.chart.ChartLineFormat = "0.0";
            this.chart.Dock = DockStyle.Fill;
            this.chart.Header.Lines = new string[] { "TeeChart" };
            this.chart.IsSeriesValueChange = false;
            this.chart.Legend.Alignment = LegendAlignments.Bottom;
            this.chart.Legend.CheckBoxes = true;
            this.chart.Legend.FontSeriesColor = true;
            this.chart.Legend.Shadow.Visible = false;
            this.chart.Legend.Symbol.Visible = false;
            this.chart.Legend.Transparent = true;
            this.chart.Location = new Point(0, 0);
            this.chart.Name = "chart";
            this.chart.Panel.Brush.Color = Color.FromArgb(254, 240, 255, 252);
            this.chart.Size = new Size(440, 297);
            this.chart.TabIndex = 1;
            this.chart.UseXValueDateTime = true;
            //
            // WLChartForm
            //
            base.AutoScaleDimensions = new SizeF(7F, 12F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(440, 297);
            base.Controls.Add(this.chart);
            base.Name = "WLChartForm";
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "수위자료";
            base.ResumeLayout(false);
        }

    }
}
