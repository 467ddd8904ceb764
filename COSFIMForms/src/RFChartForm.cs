/*
 * Shows a rainfall table as a chart form, with the observed amount at each time drawn as volume
 * bars on the left axis and their running sum drawn as a line on the right axis. Assigning
 * DataSource does the whole load. It rebuilds both series and titles the chart and the window from
 * the table name. It then adds one point to each series per usable row. Last, it sizes the
 * vertical axes and turns repainting back on. DateTimeFormat only changes how the bottom-axis
 * labels are formatted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using COSFIM.Controls;
using DRARODOR.Component;
using DRARODOR.Forms;

namespace COSFIM.Forms
{
    /// <summary>
    /// RFChartForm의 요약 설명입니다.
    /// </summary>
    internal class RFChartForm : BaseForm ,IDataChartForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private COSFIM.Forms.DataChart chart;
        public RFChartForm()
        {
            InitializeComponent();
        }

        public DataTable DataSource
        {
            set
            {
                // Repainting stays off while the series are rebuilt and filled, so the chart is
                // not redrawn for each point; it is turned back on after the axes are calculated.
                this.chart.AutoRepaint = false;
                // Series are rebuilt on every assignment, so the chart never keeps points from an
                // earlier table.
                this.chart.Series.Clear();

                Steema.TeeChart.Styles.Volume volume;
                volume = new Steema.TeeChart.Styles.Volume();
                volume.Brush.Color = Color.Pink;
                volume.Color = Color.Pink;
                volume.LinePen.Width = 2;
                volume.Title = "관측우량";
                this.chart.Series.Add( volume);


                Steema.TeeChart.Styles.FastLine fast = new Steema.TeeChart.Styles.FastLine();
                fast.Color = Color.Brown;
                fast.LinePen.Width = 2;
                fast.Title = "누가우량";
                // The cumulative line uses the right axis, which is made visible and captioned
                // below, so the bars keep their own left-axis scale.
                fast.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;

                this.chart.Axes.Right.Visible = true;
                this.chart.Axes.Right.Title.Caption = "누가우량(mm)";

                this.chart.Series.Add(fast);

                // A null table is not checked and throws here, after the old series have already
                // been replaced by the new empty ones.
                chart.Title = value.TableName;
                this.Text = value.TableName + " 강우자료";

                // Running total of rainfall; rows 10, 0, 5 plot cumulative values 10, 10, 15.
                double rain = 0;
                // Column 0 is read as the time and column 1 as the amount; other columns are
                // ignored. An empty table still gets its axes calculated and the form shown.
                foreach (DataRow dr in value.Rows)
                {
                    DateTime time;
                    double r;

                    // Rows whose time or amount fails to parse are skipped entirely and add
                    // nothing to the running total.
                    if (DateTime.TryParse(dr[0].ToString(), out time)
                        && double.TryParse(dr[1].ToString(), out r))
                    {
                        rain += r;
                        // Series index 0 is the observed bars and 1 the cumulative line, matching
                        // the order they were added above.
                        this.chart[0].Add(time, r);
                        this.chart[1].Add(time, rain);
                    }
                }

                // Axis ranges are computed only after all points are added, so they cover the full
                // data.
                COSFIM.Controls.RainFallAxisManager manager = new RainFallAxisManager();
                // Each vertical axis is passed to the same manager separately, so left and right
                // get their own ranges.
                manager.Calc(this.chart.Axes.Left);
                manager.Calc(this.chart.Axes.Right);
                this.chart.AutoRepaint = true;

                // Assigning data also shows the form.
                this.Show();
            }
        }


        public string DateTimeFormat
        {
            set
            {
                // Both formats are set because the bottom axis may label values either as dates or
                // as plain numbers.
                this.chart.Axes.Bottom.Labels.DateTimeFormat = value;
                this.chart.Axes.Bottom.Labels.ValueFormat = value;
            }
        }

        /// <summary>
        ///  사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RFChartForm));
            chart = new COSFIM.Forms.DataChart();
            SuspendLayout();

            chart.Aspect.View3D = false;
            chart.Axes.Bottom.AxisPen.Visible = false;
            chart.Axes.Bottom.AxisPen.Width = 0;
            chart.Axes.Bottom.Labels.DateTimeFormat = "dd일HH시";
            chart.Axes.Bottom.Labels.ValueFormat = "dd일HH시";
            chart.Axes.Bottom.MinorTicks.Visible = false;
            chart.Axes.Bottom.Ticks.Visible = false;
            chart.Axes.Bottom.Title.Caption = "날짜";
            chart.Axes.Bottom.Title.Lines = new string[] {
        "날짜"};
            chart.Axes.Bottom.Title.Visible = false;
            chart.Axes.Left.AxisPen.Width = 0;
            chart.Axes.Left.Labels.RoundFirstLabel = false;
            chart.Axes.Left.MinorTicks.Visible = false;
            chart.Axes.Left.Ticks.Visible = false;
            chart.Axes.Left.Title.Caption = "강우량(mm)";
            chart.Axes.Left.Title.Lines = new string[] {
        "강우량(mm)"};
            chart.Axes.Left.Title.Visible = false;
            chart.Axes.Right.AxisPen.Visible = false;
            chart.Axes.Right.AxisPen.Width = 0;
            chart.Axes.Right.Grid.Width = 0;
            chart.Axes.Right.Labels.RoundFirstLabel = false;
            chart.Axes.Right.MinorTicks.Visible = false;
            chart.Axes.Right.Ticks.Visible = false;
            chart.Axes.Right.Ticks.Width = 0;
            chart.Axes.Right.TicksInner.Width = 0;
            chart.Axes.Right.Title.Visible = false;
            chart.BackColor = Color.FromArgb(244, 244, 250);
            chart.ChartLineFormat = "0.0";
            chart.Cursor = System.Windows.Forms.Cursors.Default;
            chart.Dock = System.Windows.Forms.DockStyle.Fill;
            chart.Header.Lines = new string[] {
        "TeeChart"};
            chart.IsSeriesValueChange = false;
            chart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Top;
            chart.Legend.CheckBoxes = true;
            chart.Legend.FontSeriesColor = true;
            chart.Legend.Shadow.Visible = false;
            chart.Legend.Symbol.Visible = false;
            chart.Legend.Transparent = true;
            chart.Location = new System.Drawing.Point(0, 0);
            chart.Name = "chart";
            chart.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(254, 255, 255, 255);
            chart.Panel.Brush.Color = System.Drawing.Color.FromArgb(254, 240, 255, 252);
            chart.Size = new System.Drawing.Size(440, 297);
            chart.TabIndex = 1;
            chart.UseXValueDateTime = true;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(440, 297);
            Controls.Add(chart);
            Name = "RFChartForm";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "강우자료";
            ResumeLayout(false);
        }
        #endregion

    }
}
