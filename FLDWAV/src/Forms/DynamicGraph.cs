/*
 * Shows an animated cross-section chart of the computed water level for one river section.
 * DataBinding builds a DataTable with one row per ground station, binds it to two chart series,
 * fills a time list and draws alert lines from the section's primary point. Choosing a time
 * rewrites the water columns from that step's OWLData. The play control walks the time list
 * forward on each tick. A second combo switches the water series, the ground series and the alert
 * and peak lines between absolute elevation and height above the point datum. The point field set
 * during binding is shared by all the handlers, which edit the table DataBinding built rather than
 * building their own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using Steema.TeeChart;
using System.Diagnostics;
using DRARODOR.Data;
using FLDWAV.Controls;
using Formular = FLDWAV.Data.Formular;
using FormularSign = FLDWAV.Data.FormularSign;
using BasinType = FLDWAV.Data.BasinType;
namespace FLDWAV.Forms
{
	/// <summary>
	/// TeeChart와 많은 연관이 되서 Partial Class로 하지 않는다.
	/// </summary>
	internal class DynamicGraph : BaseGraph
	{
		/// <summary>
		/// Not assigned in InitializeComponent, so Dispose skips it while it stays null.
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Only the controls are built here. Nothing is charted until DataBinding supplies a river
        /// and a section.
        /// </summary>
        public DynamicGraph() { InitializeComponent(); }
        /// <summary>
        /// Primary point of the bound section, or null when the section has none. It is kept so the
        /// time and axis handlers subtract the same datum and redraw the same alert lines without
        /// looking it up again.
        /// </summary>
        private FLDWAV.Data.PrimaryPoint point = null;

        /// <summary>
        /// Rebuilds the time list, reference lines and data table for one cross-section.
        /// sectionNumber is 1-based: section data is read at sectionNumber - 1, while
        /// PrimaryPointList is indexed with sectionNumber itself.
        /// </summary>
        public override void DataBinding(FLDWAV.Data.River river, int sectionNumber)
        {
            // The handlers and GetMax later read River and SectionNumber from the base rather than
            // these parameters.
            base.DataBinding(river, sectionNumber);

            // Handlers are detached so that filling the time list and setting SelectedIndex do not
            // fire redraws against a half-built table. The finally block always reattaches them,
            // even when binding throws.
            this.comboBox_Time.SelectedIndexChanged -= new EventHandler(this.comboBox_Time_SelectedIndexChanged);
            this.comboBox_LeftAxis.SelectedIndexChanged -= new EventHandler(this.comboBox_LeftAxis_SelectedIndexChanged);

            try
            {
                #region Time Series ComboBox

                // BeginUpdate and EndUpdate suspend combo redrawing while the items are added one
                // at a time.
                comboBox_Time.BeginUpdate();
                // Clearing first makes rebinding to another river or section replace the time list
                // instead of appending to it.
                comboBox_Time.Items.Clear();
                for (int i = 0; i < river.ReadDataCount; i++)
                {
                    // One entry per read time step, each TimeUnit minutes after Start. For
                    // example, Start 00:00 with TimeUnit 10 gives 00:00, 00:10, 00:20 and so on.
                    comboBox_Time.Items.Add(river.Start.AddMinutes(river.TimeUnit * i).ToString("yyyy-MM-dd HH:mm"));
                }

                comboBox_Time.EndUpdate();
                // This throws when ReadDataCount is 0. The catch below then only traces the
                // message and leaves the chart unbound.
                comboBox_Time.SelectedIndex = 0;

                #endregion Time Series ComboBox

                // An out-of-range section number throws here, before the series are rebound, so
                // the catch leaves the previous table on the chart.
                this.point = river.PrimaryPointList[sectionNumber];
                // Sections with no primary point get no alert lines, and the axis selector is
                // hidden because there is no gauge datum to subtract.
                if (this.point == null)
                {
                    // Without a named point, the title falls back to the section number.
                    this.Title = string.Format("{0} 지점 {1} 동적결과", river.Name, sectionNumber.ToString());
                    // Clearing removes alert lines left over from a previously bound section that
                    // had a point.
                    this.chart.ClearStaticLines(DRARODOR.Component.StaticLineMode.Local);
                    this.comboBox_LeftAxis.Visible = false;
                }
                else
                {
                    this.Title = string.Format("{0} {1} 동적결과", river.Name, point.Name);
                    this.chart.ClearStaticLines(DRARODOR.Component.StaticLineMode.Local);
                    // Lines are drawn in absolute elevation to match the absolute view that the
                    // finally block selects.
                    this.chart.AddStaticLine("주의보(EL.m)", this.point.WarningElevation, COSFIM.Model.ConstColor.WarningElevation, DRARODOR.Component.StaticLineMode.Local);
                    this.chart.AddStaticLine("경보 수위(EL.m)", this.point.AlramElevation, COSFIM.Model.ConstColor.AlramElevation, DRARODOR.Component.StaticLineMode.Local);
                    this.chart.AddStaticLine("계획홍수위(EL.m)", this.point.PlanElevation, COSFIM.Model.ConstColor.PlanElevation, DRARODOR.Component.StaticLineMode.Local);
                }

                #region DataSource
                // Each row is one station of the cross-section. The water-level columns repeat the
                // same value on every row, so the water series draws as a flat line across the
                // section.
                DataTable dataSource = new DataTable();
                // Rows are written by position, dr[0] to dr[4], while the series and the axis
                // combo pick columns by name. Column order and names must therefore both stay as
                // they are.
                dataSource.Columns.Add("X", typeof(double));
                dataSource.Columns.Add("Y(El.m)", typeof(double));
                dataSource.Columns.Add("Y(m)", typeof(double));
                dataSource.Columns.Add("수위(El.m)", typeof(double));
                dataSource.Columns.Add("수위(m)", typeof(double));

                // Water levels must be loaded before OWLData is read below.
                river.ReadResult_WaterLevel();

                // Relative columns subtract the point's WaterSurfaceElevation. With no point,
                // basis stays 0 and the (m) columns equal the EL.m columns.
                double basis = 0;
                if (this.point != null)
                {
                    basis = this.point.WaterSurfaceElevation;
                }
                // BS supplies the X column and HS the Y(El.m) ground column for each station.
                for (int i = 0; i < river.RealSectionSet[sectionNumber - 1].Count; i++)
                {
                    DataRow dr = dataSource.NewRow();
                    dr[0] = river.RealSectionSet[sectionNumber - 1].BS[i];
                    dr[1] = river.RealSectionSet[sectionNumber - 1].HS[i];
                    // Example: an HS of 32.5 with a datum of 30.0 gives 2.5 in Y(m).
                    dr[2] = Convert.ToDouble(dr[1]) - basis;
                    // The first time step is shown initially, which matches SelectedIndex 0 set
                    // above.
                    dr[3] = river.OWLData[0][sectionNumber - 1];
                    dr[4] = Convert.ToDouble(dr[3]) - basis;
                    dataSource.Rows.Add(dr);
                }

                #endregion DataSource

                #region  chart set
                // With a fixed axis, the current left-axis range is saved before rebinding and
                // restored after it, so rebinding does not change the user's scale.
                if (this.chart.IsAxisFix)
                {
                    this.LeftAxis.SetData(this.chart.Axes.Left);
                }
                // Both series share this one table, so the time handler only edits it to move the
                // water surface.
                this.chart[0].DataSource = dataSource;
                this.chart[0].XValues.DataMember = "X";
                this.chart[0].YValues.DataMember = "수위(El.m)";

                this.chart[1].DataSource = dataSource;
                this.chart[1].XValues.DataMember = "X";
                this.chart[1].YValues.DataMember = "Y(El.m)";

                if (this.chart.IsAxisFix)
                {
                    this.LeftAxis.GetData(this.chart.Axes.Left);
                }
                else
                {
                    // The peak is taken over all time steps, so the max line stays put while the
                    // animation runs.
                    double maxWaterLevel = this.GetMax();
                    // The old max line is removed first, so rebinding does not stack a second peak
                    // line.
                    this.chart.ClearMaxLines();
                    this.chart.AddMaxStaticLine("최고수위(EL.m)", maxWaterLevel, System.Drawing.Color.Blue);

                    // In auto-scale mode the left axis range is recalculated after the new data
                    // and max line are in place.
                    var yAxisManager = new Controls.DynamicWaterLevelAxisManager(this.chart.Horizontal);
                    yAxisManager.Calc(this.chart.Axes.Left);
                }
                #endregion  chart set
            }
            catch (Exception exc)
            {
                // Errors are only traced, and the form stays open with whatever was bound before
                // the failure.
                System.Diagnostics.Trace.WriteLine(exc.Message);
            }
            finally
            {
                this.comboBox_Time.SelectedIndexChanged += new EventHandler(this.comboBox_Time_SelectedIndexChanged);
                this.comboBox_LeftAxis.SelectedIndexChanged += new EventHandler(this.comboBox_LeftAxis_SelectedIndexChanged);
                // Setting index 0 here runs the axis handler once, because it was reattached just
                // above. That resets the display to absolute elevations.
                this.comboBox_LeftAxis.SelectedIndex = 0;
            }

        }
        /// <summary>
        /// Highest computed level at this section over every time step. It assumes OWLData holds at
        /// least one step.
        /// </summary>
        private double GetMax()
        {
            // Seeding with step 0 lets the loop start at 1. The result is in EL.m, and callers
            // subtract the datum themselves.
            double max = this.River.OWLData[0][this.SectionNumber - 1];
            for (int i = 1; i < this.River.OWLData.Count; i++)
            {
                double curWater = this.River.OWLData[i][this.SectionNumber - 1];
                if (max < curWater)
                {
                    max = curWater;
                }
            }
            return max;
        }

        #region Event Handling

        private void comboBox_Time_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer attaches this handler, so it can fire before any river has been bound.
            if (this.River == null) return;
            // Ignores time indexes that have no loaded water-level data. This also covers
            // SelectedIndex -1.
            if (this.River.OWLData.Count < this.comboBox_Time.SelectedIndex + 1)
            {
                return;
            }

            double basis = 0;
            if (this.point != null)
            {
                basis = this.point.WaterSurfaceElevation;
            }

            // The table is edited in place rather than rebuilt, so each row keeps its X and ground
            // values.
            DataTable dataSource = this.chart[0].DataSource as DataTable;

            // The series is detached while rows are edited and then reassigned, so the chart
            // rereads the table once with the new level.
            this.chart[0].DataSource = null;
            for (int i = 0; i < this.River.RealSectionSet[SectionNumber - 1].Count; i++)
            {
                DataRow dr = dataSource.Rows[i];
                // Example: SelectedIndex 3 reads OWLData[3], the level at Start plus 3 × TimeUnit
                // minutes, and writes it to every row.
                dr[3] = this.River.OWLData[comboBox_Time.SelectedIndex][this.SectionNumber - 1];
                // The relative column is refreshed too, so switching to the (m) view shows the
                // same time step.
                dr[4] = Convert.ToDouble(dr[3]) - basis;
            }
            this.chart[0].DataSource = dataSource;
        }

        /// <summary>
        /// Switches between absolute elevation (index 0) and height above the point datum (index
        /// 1). The item text doubles as the column name, so the combo items must match the
        /// DataTable column names.
        /// </summary>
        private void comboBox_LeftAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 selects the 수위(El.m) column and index 1 the 수위(m) column, both water columns
            // of the table.
            this.chart[0].YValues.DataMember = this.comboBox_LeftAxis.SelectedItem.ToString();
            this.chart.Axes.Left.Title.Caption = this.chart[0].YValues.DataMember;
            // All local lines are cleared before the case below redraws them in the chosen unit,
            // so lines of both units never appear together.
            this.chart.ClearStaticLines(DRARODOR.Component.StaticLineMode.Local);
            switch (this.comboBox_LeftAxis.SelectedIndex)
            {
                case 0:
                    {
                        this.chart[1].YValues.DataMember = "Y(El.m)";
                        if (this.point != null)
                        {
                            this.chart.AddStaticLine("주의보(EL.m)", this.point.WarningElevation, COSFIM.Model.ConstColor.WarningElevation, DRARODOR.Component.StaticLineMode.Local);
                            this.chart.AddStaticLine("경보 수위(EL.m)", this.point.AlramElevation, COSFIM.Model.ConstColor.AlramElevation, DRARODOR.Component.StaticLineMode.Local);
                            this.chart.AddStaticLine("계획홍수위(EL.m)", this.point.PlanElevation, COSFIM.Model.ConstColor.PlanElevation, DRARODOR.Component.StaticLineMode.Local);
                        }
                        break;
                    }
                case 1:
                    {
                        // Only the ground series switches to the relative column here. The water
                        // series follows the combo's item text set above.
                        this.chart[1].YValues.DataMember = "Y(m)";
                        if (this.point != null)
                        {
                            // Example: a warning elevation of 34.0 with a datum of 30.0 draws the
                            // line at 4.0 m.
                            this.chart.AddStaticLine("주의보(m)", this.point.WarningElevation - this.point.WaterSurfaceElevation, COSFIM.Model.ConstColor.WarningElevation, DRARODOR.Component.StaticLineMode.Local);
                            this.chart.AddStaticLine("경보 수위(m)", this.point.AlramElevation - this.point.WaterSurfaceElevation, COSFIM.Model.ConstColor.AlramElevation, DRARODOR.Component.StaticLineMode.Local);
                            this.chart.AddStaticLine("계획홍수위(m)", this.point.PlanElevation - this.point.WaterSurfaceElevation, COSFIM.Model.ConstColor.PlanElevation, DRARODOR.Component.StaticLineMode.Local);
                        }
                        break;
                    }
            }
            // The right axis caption and the ground series title follow the ground column chosen
            // in the switch.
            this.chart.Axes.Right.Title.Caption = this.chart[1].YValues.DataMember;
            this.chart[1].Title = this.chart.Axes.Right.Title.Caption;
            if (this.chart.IsAxisFix)
            {
                // With a fixed axis, the saved range is reapplied instead of recalculating, so the
                // scale does not move when the unit changes.
                this.LeftAxis.GetData(this.chart.Axes.Left);
            }
            else
            {
                // The peak line is redrawn in the chosen unit. In relative mode with no point, no
                // max line is shown.
                this.chart.ClearMaxLines();
                double maxWaterLevel = this.GetMax();
                if (this.comboBox_LeftAxis.SelectedIndex == 0)
                {
                    this.chart.AddMaxStaticLine("최고수위(EL.m)", maxWaterLevel, System.Drawing.Color.Blue);
                }
                else if(this.point != null)
                {
                    // Example: a peak of 35.2 EL.m with datum 30.0 gives a line at 5.2 m.
                    this.chart.AddMaxStaticLine("최고수위(m)", maxWaterLevel - this.point.WaterSurfaceElevation, System.Drawing.Color.Blue);
                }

                var yAxisManager = new Controls.DynamicWaterLevelAxisManager(this.chart.Horizontal);
                yAxisManager.Calc(this.chart.Axes.Left);
            }
        }

        /// <summary>
        /// Tooltip text shows the cursor position converted to axis values, with two decimals.
        /// </summary>
        private void chart_CreatedString(object sender, DRARODOR.Component.CreateStringEventArgs e)
        {
            StringBuilder sb = new StringBuilder(256);
            // The left caption was set to the water column name, so the tooltip labels the value
            // with the unit now shown.
            sb.Append(this.chart.Axes.Bottom.Title.Caption);
            sb.Append(" : ");
            // CalcPosPoint converts the mouse pixel coordinate into a value on that axis.
            sb.Append(this.chart.Axes.Bottom.CalcPosPoint(e.Point.X).ToString("0.00"));
            sb.AppendLine();
            sb.Append(this.chart.Axes.Left.Title.Caption);
            sb.Append(" : ");
            sb.Append(this.chart.Axes.Left.CalcPosPoint(e.Point.Y).ToString("0.00"));
            e.Text = sb.ToString();
        }

        /// <summary>
        /// Each tick advances one time step and stops at the last step. An empty list stops
        /// immediately.
        /// </summary>
        private void playControl_Tick(object sender, EventArgs e)
        {
            if (this.comboBox_Time.Items.Count == 0)
            {
                playControl.PerformStop();
                return;
            }

            // When the last time step is already selected, the player stops instead of
            // incrementing past the end of the list.
            if (this.comboBox_Time.Items.Count == this.comboBox_Time.SelectedIndex + 1)
            {
                playControl.PerformStop();
                return;
            }

            // Raising SelectedIndex fires the time handler, which redraws the water level for the
            // new step.
            this.comboBox_Time.SelectedIndex += 1;
        }

        /// <summary>
        /// Stopping rewinds to the first time step.
        /// </summary>
        private void playControl_Stop(object sender, EventArgs e)
        {
            if (this.comboBox_Time.Items.Count > 0)
            {
                // Setting index 0 lets the time handler redraw the first step.
                this.comboBox_Time.SelectedIndex = 0;
            }
        }

        #endregion

        /// <summary>
        /// Keeps the window title and the chart header in step.
        /// </summary>
        protected override string Title
        {
            set
            {
                base.Title = value;
                this.chart.Title = value;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer components before base disposal, which disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicGraph));
            this.chart = new DRARODOR.Component.Chart();
            this.Area1 = new Steema.TeeChart.Styles.Area();
            this.Area2 = new Steema.TeeChart.Styles.Area();
            this.comboBox_Time = new System.Windows.Forms.ComboBox();
            this.Label3 = new DRARODOR.Controls.Default.DefaultLabel();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox_LeftAxis = new System.Windows.Forms.ComboBox();
            this.playControl = new DRARODOR.Controls.PlayControl();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chart
            // 
            this.chart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chart.Aspect.View3D = false;
            this.chart.Axes.Bottom.AxisPen.Visible = false;
            this.chart.Axes.Bottom.AxisPen.Width = 0;
            this.chart.Axes.Bottom.Labels.ValueFormat = "#,##0";
            this.chart.Axes.Bottom.MinorTicks.Visible = false;
            this.chart.Axes.Bottom.Ticks.Visible = false;
            this.chart.Axes.Bottom.Title.Caption = "거리(m)";
            this.chart.Axes.Bottom.Title.Lines = new string[] {
        "거리(m)"};
            this.chart.Axes.Left.AxisPen.Visible = false;
            this.chart.Axes.Left.AxisPen.Width = 0;
            this.chart.Axes.Left.Labels.ValueFormat = "#,##0";
            this.chart.Axes.Left.MinorTicks.Visible = false;
            this.chart.Axes.Left.Ticks.Visible = false;
            this.chart.Axes.Left.TicksInner.Visible = false;
            this.chart.Axes.Left.Title.Caption = "수위(El.m)";
            this.chart.Axes.Left.Title.Lines = new string[] {
        "수위(El.m)"};
            this.chart.Axes.Left.Title.Visible = false;
            this.chart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(252)))));
            this.chart.ChartLineFormat = "0.0";
            this.chart.Cursor = System.Windows.Forms.Cursors.Default;
            this.chart.Header.Lines = new string[] {
        "지점 수위"};
            this.chart.IsSeriesValueChange = false;
            this.chart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.chart.Legend.CheckBoxes = true;
            this.chart.Legend.FontSeriesColor = true;
            this.chart.Legend.Shadow.Visible = false;
            this.chart.Legend.Symbol.Visible = false;
            this.chart.Legend.Transparent = true;
            this.chart.Legend.Visible = false;
            this.chart.Location = new System.Drawing.Point(4, 16);
            this.chart.Name = "chart";
            this.chart.Panel.Brush.Color = System.Drawing.Color.White;
            this.chart.Panel.MarginBottom = 8;
            this.chart.Series.Add(this.Area1);
            this.chart.Series.Add(this.Area2);
            this.chart.Size = new System.Drawing.Size(592, 444);
            this.chart.TabIndex = 0;
            this.chart.UseXValueDateTime = false;
            this.chart.CreatedString += new DRARODOR.Component.ChartCreatedStringHandler(this.chart_CreatedString);
            // 
            // Area1
            // 
            this.Area1.AreaBrush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(255)))));
            this.Area1.AreaBrush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.Area1.AreaBrush.Gradient.Visible = true;
            this.Area1.AreaLines.Visible = false;
            this.Area1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(255)))));
            this.Area1.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))));
            this.Area1.Brush.Gradient.GammaCorrection = true;
            this.Area1.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(255)))));
            this.Area1.Brush.Gradient.Transparency = 100;
            this.Area1.Brush.Gradient.Visible = true;
            this.Area1.Brush.Visible = false;
            this.Area1.ShowInLegend = false;
            this.Area1.Stairs = true;
            this.Area1.Title = "Area1";
            // 
            // Area2
            // 
            this.Area2.AreaBrush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Area2.AreaLines.Visible = false;
            this.Area2.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Area2.Brush.Gradient.Sigma = true;
            this.Area2.Brush.Gradient.SigmaFocus = 1F;
            this.Area2.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(131)))), ((int)(((byte)(74)))), ((int)(((byte)(19)))));
            this.Area2.Brush.Gradient.Transparency = 100;
            this.Area2.Brush.Gradient.UseMiddle = true;
            this.Area2.Brush.Gradient.Visible = true;
            this.Area2.Brush.Visible = false;
            this.Area2.Marks.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.Area2.Marks.Brush.Gradient.Visible = true;
            this.Area2.ShowInLegend = false;
            this.Area2.Title = "Area2";
            // 
            // comboBox_Time
            // 
            this.comboBox_Time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_Time.DisplayMember = "Display";
            this.comboBox_Time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Time.Location = new System.Drawing.Point(54, 492);
            this.comboBox_Time.Name = "comboBox_Time";
            this.comboBox_Time.Size = new System.Drawing.Size(208, 20);
            this.comboBox_Time.TabIndex = 16;
            this.comboBox_Time.ValueMember = "Value";
            this.comboBox_Time.SelectedIndexChanged += new System.EventHandler(this.comboBox_Time_SelectedIndexChanged);
            // 
            // Label3
            // 
            this.Label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label3.AutoSize = true;
            this.Label3.ForeColor = System.Drawing.Color.Sienna;
            this.Label3.Location = new System.Drawing.Point(6, 496);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(41, 12);
            this.Label3.TabIndex = 15;
            this.Label3.Text = "시각 : ";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBox1.Controls.Add(this.comboBox_LeftAxis);
            this.GroupBox1.Controls.Add(this.chart);
            this.GroupBox1.ForeColor = System.Drawing.Color.Sienna;
            this.GroupBox1.Location = new System.Drawing.Point(2, 5);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(600, 468);
            this.GroupBox1.TabIndex = 14;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "수위";
            // 
            // comboBox_LeftAxis
            // 
            this.comboBox_LeftAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_LeftAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LeftAxis.Items.AddRange(new object[] {
            "수위(El.m)",
            "수위(m)"});
            this.comboBox_LeftAxis.Location = new System.Drawing.Point(4, 436);
            this.comboBox_LeftAxis.Name = "comboBox_LeftAxis";
            this.comboBox_LeftAxis.Size = new System.Drawing.Size(121, 20);
            this.comboBox_LeftAxis.TabIndex = 1;
            this.comboBox_LeftAxis.SelectedIndexChanged += new System.EventHandler(this.comboBox_LeftAxis_SelectedIndexChanged);
            // 
            // playControl
            // 
            this.playControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.playControl.LargeChange = 20;
            this.playControl.Location = new System.Drawing.Point(270, 487);
            this.playControl.Maximum = 101;
            this.playControl.Minimum = 0;
            this.playControl.Name = "playControl";
            this.playControl.Size = new System.Drawing.Size(336, 32);
            this.playControl.SmallChange = 1;
            this.playControl.TabIndex = 17;
            this.playControl.Value = 70;
            this.playControl.Stop += new System.EventHandler(this.playControl_Stop);
            this.playControl.Tick += new System.EventHandler(this.playControl_Tick);
            // 
            // DynamicGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 525);
            this.Controls.Add(this.comboBox_Time);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.playControl);
            this.Name = "DynamicGraph";
            this.Text = "단면별 동적 결과보기";
            this.GroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        #region UI인 컨트롤

        /// <summary>
        /// Its series are addressed by position: chart[0] draws the water level and chart[1] the
        /// ground, both bound to one table.
        /// </summary>
        private DRARODOR.Component.Chart chart;
        private Steema.TeeChart.Styles.Area Area1;
        private Steema.TeeChart.Styles.Area Area2;
        /// <summary>
        /// Holds the time labels. Its SelectedIndex is the OWLData step shown.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_Time;
        private DRARODOR.Controls.Default.DefaultLabel Label3;
        private System.Windows.Forms.GroupBox GroupBox1;
        private System.Windows.Forms.ComboBox comboBox_LeftAxis;
        /// <summary>
        /// Tick advances the time combo and Stop rewinds it. Its own range and value settings are
        /// not read by this form's handlers.
        /// </summary>
        private DRARODOR.Controls.PlayControl playControl;

        #endregion UI인 컨트롤

        #endregion
	}
}
