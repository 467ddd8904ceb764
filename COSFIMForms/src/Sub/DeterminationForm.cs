/*
 * Shows a dam's discharge-determination results as line series on a chart form. The indexer takes
 * two objects: index 0 holds option data whose FileHeadPath locates DAMINF.OUT, and index 1 holds
 * form data whose DrawObject.Name and Year select a record from that file. Setting index 1 clears
 * the chart, creates ten line series with legend descriptions and passes the record's DataTable to
 * DataSource, which adds the points and sets up the left axis. A checkbox on the chart shows or
 * hides every series.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using COSFIM.Controls;
using COSFIM.Data;
using COSFIM.IO;
using DRARODOR.Component;
using DRARODOR.Forms;
using DRARODOR.Process;

namespace COSFIM.Forms.Sub
{

    /// <summary>
    /// DeterminationForm의 요약 설명입니다.
    /// </summary>
    internal class DeterminationForm : BaseForm 
    {



        /// <summary>
        /// Set through index 0 and read when index 1 is set, so index 0 must be assigned first;
        /// otherwise the path lookup throws and the exception is only traced.
        /// </summary>
        COSFIM.Data.HOptionData hdata;
        /// <summary>
        /// Set through index 1; its DrawObject.Name picks the dam record and the window title, and
        /// RefreshData assigns it again.
        /// </summary>
        COSFIM.Forms.Sub.DeterminationFormData data;
        System.ComponentModel.IContainer components = null;
        private COSFIM.Forms.DataChart chart;
        public DeterminationForm()
            : base(2)
        {

            try
            {
                InitializeComponent();

                // Starts checked because new series are visible; its handler sets every series to
                // the box's state.
                CheckBox checkBox = new CheckBox();
                checkBox.Parent = this.chart;
                checkBox.AutoSize = true;
                checkBox.BackColor = Color.Transparent;
                checkBox.Location = new Point(12, 403);
                checkBox.Size = new Size(106, 16);
                checkBox.Text = "전체 선택/해제";
                checkBox.Checked = true;
                checkBox.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
                checkBox.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);

                this.chart.AxisFixChanged += new EventHandler(chart_AxisFixChanged);
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }

        }


        /// <summary>
        /// When the axis becomes fixed, the current left axis is handed to leftAxis at that moment.
        /// </summary>
        void chart_AxisFixChanged(object sender, EventArgs e)
        {
            if (this.chart.IsAxisFix)
            {
                leftAxis.SetData(this.chart.Axes.Left);
            }
        }


        /// <summary>
        /// Shared by the axis-fix handler and DataSource, which both pass the left axis to it while
        /// the axis is fixed.
        /// </summary>
        AxisData leftAxis = new AxisData();

        private void chart_DescriptionTextCreated(object sender, CreateStringEventArgs e)
        {
            try
            {
                Point point = e.Point;
                StringBuilder stringBuilder = new StringBuilder(256);
                stringBuilder.Append("날짜: ");
                // The pointer's X pixel becomes a bottom-axis value through CalcPosPoint, and that
                // value is read as an OLE Automation date.
                stringBuilder.AppendLine(DateTime.FromOADate(chart.Axes.Bottom.CalcPosPoint(point.X)).ToString("yyyy-MM-dd HH:mm"));

                // The Y value is added only while the left axis is visible, with two decimals.
                if (this.chart.Axes.Left.Visible)
                {

                    stringBuilder.Append(this.chart.Axes.Left.Title.Caption);
                    stringBuilder.Append(": ");
                    stringBuilder.AppendLine(this.chart.Axes.Left.CalcPosPoint(point.Y).ToString("0.00"));

                }


                e.Text = stringBuilder.ToString();
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }


        /// <summary>
        /// Each call appends one series on the left axis, so the call order sets the series index
        /// that DataSource fills from each table column.
        /// </summary>
        public void LineSeriesCreate(string name, Color color)
        {
            try
            {
                Steema.TeeChart.Styles.FastLine fastLine = new Steema.TeeChart.Styles.FastLine();
                fastLine.Title = name;
                fastLine.Color = color;
                fastLine.LinePen.Width = 2;
                fastLine.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                this.chart.Series.Add(fastLine);

            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        public DataTable DataSource
        {
            set
            {
                // A null table leaves the chart's existing points untouched.
                if (value == null)
                {
                    return;
                }
                try
                {
                    // Repainting stays off while points are added; the finally block turns it back
                    // on even when parsing fails.
                    chart.AutoRepaint = false;

                    if (this.chart.IsAxisFix)
                    {
                        leftAxis.SetData(this.chart.Axes.Left);
                    }

                    this.chart.Axes.Left.Automatic = true;
                    this.chart.Axes.Right.Automatic = true;
                    this.chart.Axes.Bottom.Automatic = true;

                    // Column 0 is parsed as the time, and each later column i feeds Series[i - 1].
                    // Cells that do not parse as a double are skipped. For example, a row (time,
                    // "12.5", "") adds 12.5 to series 0 and nothing to series 1.
                    foreach (DataRow dr in value.Rows)
                    {
                        DateTime time = DateTime.Parse(dr[0].ToString());

                        double d;
                        for (int i = 1; i < value.Columns.Count; i++)
                        {
                            if (double.TryParse(dr[i].ToString(), out d))
                            {
                                chart.Series[i - 1].Add(time, d);
                            }
                        }
                    }



                    // With a fixed axis, the left axis goes through leftAxis.GetData after the
                    // points are added; otherwise DeterminationFluxAxisManager computes its range.
                    if (this.chart.IsAxisFix)
                    {
                        leftAxis.GetData(this.chart.Axes.Left);
                    }
                    else
                    {

                        DeterminationFluxAxisManager manager = new DeterminationFluxAxisManager();
                        manager.Calc(this.chart.Axes.Left);
                    }
                }
                catch (Exception ex)
                {
                    this.TraceWriter(ex);
                }
                finally
                {
                    this.chart.AutoRepaint = true;
                }


            }
        }

        /// <summary>
        /// Reassigns the stored form data to index 1, which rereads DAMINF.OUT and rebuilds every
        /// series.
        /// </summary>
        public void RefreshData()
        {
            this[1] = data;
        }

        /// <summary>
        /// The base indexer stores the value first. Layout is suspended during the update and
        /// resumed in finally, which also runs on the early return.
        /// </summary>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                try
                {
                    base[index] = value;

                    this.SuspendLayout();
                    switch (index)
                    {
                        case 0:
                            hdata = value as COSFIM.Data.HOptionData;
                            break;
                        case 1:
                            data = (COSFIM.Forms.Sub.DeterminationFormData)value;
                            this.Text = "방류량 결정 " + data.DrawObject.Name;


                            // The output file lives under the option data's FileHeadPath, so hdata
                            // must already be set.
                            string path = hdata.FileHeadPath + "DAMINF.OUT";

                            // If the file is missing, the method returns before the series are
                            // cleared, so the chart keeps its earlier content.
                            if (!File.Exists(path))
                            {
                                return;
                            }

                            DamInfReader reader = new DamInfReader(path, data.Year);
                            // Clearing first makes the new series start at index 0, matching the
                            // column mapping in DataSource.
                            this.chart.Series.Clear();

                            // An empty file leaves the chart cleared without changing the header.
                            if (reader.Count != 0)
                            {
                                DamDischargeDetermination temp = reader[data.DrawObject.Name];
                                if (temp != null)
                                {
                                    // These ten series are created in this order so that table
                                    // columns 1 to 10 land on them. The ten legend descriptions
                                    // below are added in the same order.
                                    LineSeriesCreate("Q0", Color.Red);
                                    LineSeriesCreate("T", Color.Pink);
                                    LineSeriesCreate("CS", Color.Brown);
                                    LineSeriesCreate("R1", Color.Blue);
                                    LineSeriesCreate("R2", Color.SkyBlue);
                                    LineSeriesCreate("R3", Color.Green);
                                    LineSeriesCreate("R4", Color.Fuchsia);
                                    LineSeriesCreate("R5", Color.SandyBrown);
                                    LineSeriesCreate("RT", Color.Purple);
                                    LineSeriesCreate("DR", Color.Chocolate);

                                    this.chart.LegendDescriptionList.Add("조절점 제거 불가능 유량");
                                    this.chart.LegendDescriptionList.Add("조절점 목표 유량");
                                    this.chart.LegendDescriptionList.Add("T - CHQZERO");
                                    this.chart.LegendDescriptionList.Add("CPSPACE에 대한 댐별 여수로 방류 비율별 방류량 배분");
                                    this.chart.LegendDescriptionList.Add("R1에 도달시간 수평이동 및 초기 의사결정 방류 입력");
                                    this.chart.LegendDescriptionList.Add("현행 방류 + R2 의 합");
                                    this.chart.LegendDescriptionList.Add("댐별 최대 홍수조절 방류 가능량 적용(유입*홍수조절율 초과시 대체)");
                                    this.chart.LegendDescriptionList.Add("댐별 초기 수문방류 하한 제약 고려");
                                    this.chart.LegendDescriptionList.Add("R5에 대한 댐수위별 여수로 방류능력 제약 고려");
                                    this.chart.LegendDescriptionList.Add("RT에 대한 방류량 이산화 및 단수 조정");

                                    this.chart.Legend.Gradient.Visible = false;
                                    this.chart.Legend.Transparent = true;


                                    this.chart.Header.Visible = false;


                                    // The series must already exist here, because DataSource
                                    // indexes chart.Series by column.
                                    this.DataSource = temp.DataTable;



                                }
                                else
                                {

                                    // No record exists for this dam name, so the header shows the
                                    // no-data text set in InitializeComponent.
                                    this.chart.Header.Visible = true;
                                }


                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    this.TraceWriter(ex);
                }
                finally
                {
                    this.ResumeLayout(true);
                }
            }
        }

        /// <summary>
        /// Applies to every series currently on the chart, including ones created after the box was
        /// last changed.
        /// </summary>
        void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            bool check = (sender as CheckBox).Checked;
            foreach (Steema.TeeChart.Styles.Series series in this.chart.Series)
            {
                series.Visible = check;
            }
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            chart = new COSFIM.Forms.DataChart();
            SuspendLayout();
            // 
            // chart
            // 
            chart.Aspect.View3D = false;
            chart.Axes.Bottom.AxisPen.Visible = false;
            chart.Axes.Bottom.AxisPen.Width = 0;
            chart.Axes.Bottom.Labels.DateTimeFormat = "dd일HH시";
            chart.Axes.Bottom.Labels.Separation = 25;
            chart.Axes.Bottom.Labels.ValueFormat = "MM.dd\nHH:mm";
            chart.Axes.Bottom.MinorTicks.Visible = false;
            chart.Axes.Bottom.Ticks.Visible = false;
            chart.Axes.Bottom.Title.Lines = new string[] {""};
            chart.Axes.Bottom.Title.Visible = false;
            chart.Axes.Left.AxisPen.Width = 0;
            chart.Axes.Left.Labels.RoundFirstLabel = false;
            chart.Axes.Left.MinorTicks.Visible = false;
            chart.Axes.Left.Ticks.Visible = false;
            chart.Axes.Left.Title.Caption = "유량(㎥/s)";
            chart.Axes.Left.Title.Lines = new string[] {
        "유량(㎥/s)"};
            chart.Axes.Left.Title.Visible = false;
            chart.Axes.Right.AxisPen.Width = 0;
            chart.Axes.Right.Labels.RoundFirstLabel = false;
            chart.Axes.Right.MinorTicks.Visible = false;
            chart.Axes.Right.StartPosition = 25;
            chart.Axes.Right.Ticks.Visible = false;
            chart.Axes.Right.Title.Visible = false;
            chart.BackColor = Color.FromArgb(240, 255, 252);
            chart.ChartLineFormat = "0.0";
            chart.Dock =  DockStyle.Fill;
            chart.Header.Lines = new string[] {
        "데이터가 존재하지 않습니다"};
            chart.IsSeriesValueChange = false;
            chart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Top;
            chart.Legend.CheckBoxes = true;
            chart.Legend.FontSeriesColor = true;
            chart.Legend.Shadow.Visible = false;
            chart.Legend.Symbol.Visible = false;
            chart.Legend.Transparent = true;
            chart.Location = new System.Drawing.Point(0, 0);
            chart.Name = "chart";
            chart.Panel.Brush.Color = Color.FromArgb(240, 255, 252);
            chart.Size = new System.Drawing.Size(648, 446);
            chart.TabIndex = 1;
            chart.UseXValueDateTime = false;
            // 
            // DeterminationForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            AutoScaleMode =  AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(648, 446);
            Controls.Add(chart);
            Name = "DeterminationForm";
            Text = "방류량 결정";
            ResumeLayout(false);

        }
        #endregion




    }
}
