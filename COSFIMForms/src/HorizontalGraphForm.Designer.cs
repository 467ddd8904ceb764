namespace COSFIM.Forms {
    partial class HorizontalGraphForm {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HorizontalGraphForm));
            this.playControl = new DRARODOR.Controls.PlayControl();
            this.Label3 = new DRARODOR.Controls.Default.DefaultLabel();
            this.area1 = new Steema.TeeChart.Styles.Area();
            this.comboBox_Time = new System.Windows.Forms.ComboBox();
            this.chart = new DRARODOR.Component.Chart();
            this.area2 = new Steema.TeeChart.Styles.Area();
            this.SuspendLayout();
            // 
            // playControl
            // 
            this.playControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.playControl.LargeChange = 20;
            this.playControl.Location = new System.Drawing.Point(186, 396);
            this.playControl.Maximum = 101;
            this.playControl.Minimum = 0;
            this.playControl.Name = "playControl";
            this.playControl.Size = new System.Drawing.Size(384, 32);
            this.playControl.SmallChange = 1;
            this.playControl.TabIndex = 26;
            this.playControl.Value = 70;
            this.playControl.Stop += new System.EventHandler(this.playControl_Stop);
            this.playControl.Tick += new System.EventHandler(this.playControl_Tick);
            // 
            // Label3
            // 
            this.Label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label3.AutoSize = true;
            this.Label3.ForeColor = System.Drawing.Color.Sienna;
            this.Label3.Location = new System.Drawing.Point(12, 404);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(41, 12);
            this.Label3.TabIndex = 25;
            this.Label3.Text = "시각 : ";
            this.Label3.Visible = false;
            // 
            // area1
            // 
            this.area1.AreaBrush.Color = System.Drawing.Color.FromArgb(254, 255, 0, 255);
            this.area1.AreaBrush.Gradient.EndColor = System.Drawing.Color.FromArgb(254, 255, 255, 255);
            this.area1.AreaBrush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(254, 255, 192, 255);
            this.area1.AreaBrush.Gradient.StartColor = System.Drawing.Color.FromArgb(254, 255, 0, 255);
            this.area1.AreaBrush.Gradient.UseMiddle = true;
            this.area1.AreaBrush.Gradient.Visible = true;
            this.area1.AreaBrush.Solid = false;
            this.area1.AreaLines.Visible = false;
            this.area1.Brush.Color = System.Drawing.Color.FromArgb(254, 255, 0, 255);
            this.area1.Brush.Gradient.Transparency = 100;
            this.area1.Title = "총방류";
            // 
            // comboBox_Time
            // 
            this.comboBox_Time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_Time.FormattingEnabled = true;
            this.comboBox_Time.Location = new System.Drawing.Point(59, 400);
            this.comboBox_Time.Name = "comboBox_Time";
            this.comboBox_Time.Size = new System.Drawing.Size(121, 20);
            this.comboBox_Time.TabIndex = 24;
            this.comboBox_Time.SelectedIndexChanged += new System.EventHandler(this.comboBox_Time_SelectedIndexChanged);
            // 
            // chart
            // 
            this.chart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chart.Aspect.View3D = false;
            this.chart.Axes.Bottom.Automatic = false;
            this.chart.Axes.Bottom.AutomaticMaximum = false;
            this.chart.Axes.Bottom.AutomaticMinimum = false;
            this.chart.Axes.Bottom.AxisPen.Visible = false;
            this.chart.Axes.Bottom.AxisPen.Width = 0;
            this.chart.Axes.Bottom.Maximum = 24;
            this.chart.Axes.Bottom.Minimum = 0;
            this.chart.Axes.Bottom.MinorTicks.Visible = false;
            this.chart.Axes.Bottom.Ticks.Visible = false;
            this.chart.Axes.Bottom.Visible = false;
            this.chart.Axes.Depth.Automatic = false;
            this.chart.Axes.Depth.AutomaticMaximum = false;
            this.chart.Axes.Depth.AutomaticMinimum = false;
            this.chart.Axes.Depth.Inverted = true;
            this.chart.Axes.Depth.Maximum = 0.5;
            this.chart.Axes.Depth.Minimum = -0.5;
            this.chart.Axes.Left.Automatic = false;
            this.chart.Axes.Left.AutomaticMaximum = false;
            this.chart.Axes.Left.AutomaticMinimum = false;
            this.chart.Axes.Left.AxisPen.Width = 0;
            this.chart.Axes.Left.Grid.Visible = false;
            this.chart.Axes.Left.Labels.RoundFirstLabel = false;
            this.chart.Axes.Left.Maximum = 1436;
            this.chart.Axes.Left.Minimum = 822;
            this.chart.Axes.Left.MinorTicks.Visible = false;
            this.chart.Axes.Left.Ticks.Visible = false;
            this.chart.Axes.Left.Title.Caption = "방류량(㎥/s)";
            this.chart.Axes.Left.Title.Lines = new string[] {
        "방류량(㎥/s)"};
            this.chart.Axes.Right.Automatic = false;
            this.chart.Axes.Right.AutomaticMaximum = false;
            this.chart.Axes.Right.AutomaticMinimum = false;
            this.chart.Axes.Right.AxisPen.Visible = false;
            this.chart.Axes.Right.AxisPen.Width = 1;
            this.chart.Axes.Right.Labels.RoundFirstLabel = false;
            this.chart.Axes.Right.Maximum = 715;
            this.chart.Axes.Right.Minimum = 323;
            this.chart.Axes.Right.MinorTicks.Visible = false;
            this.chart.Axes.Right.Ticks.Visible = false;
            this.chart.Axes.Right.Title.Caption = "수위(EL.m)";
            this.chart.Axes.Right.Title.Lines = new string[] {
        "수위(EL.m)"};
            this.chart.Axes.Top.Automatic = false;
            this.chart.Axes.Top.AutomaticMaximum = false;
            this.chart.Axes.Top.AutomaticMinimum = false;
            this.chart.Axes.Top.Maximum = 0;
            this.chart.Axes.Top.Minimum = 0;
            this.chart.Axes.Top.Title.Lines = new string[] {
        ""};
            this.chart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.chart.ChartLineFormat = "0.0";
            this.chart.Cursor = System.Windows.Forms.Cursors.Default;
            this.chart.Header.Lines = new string[0];
            this.chart.HorizontalLineAxis = this.chart.Axes.Left;
            this.chart.IsSeriesValueChange = false;
            this.chart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.chart.Legend.CheckBoxes = true;
            this.chart.Legend.FontSeriesColor = true;
            this.chart.Legend.Shadow.Visible = false;
            this.chart.Legend.Symbol.Visible = false;
            this.chart.Legend.Transparent = true;
            this.chart.Location = new System.Drawing.Point(1, 3);
            this.chart.Name = "chart";
            this.chart.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(254, 240, 255, 252);
            this.chart.Panel.Brush.Color = System.Drawing.Color.FromArgb(254, 240, 255, 252);
            this.chart.Series.Add(this.area2);
            this.chart.Series.Add(this.area1);
            this.chart.Size = new System.Drawing.Size(580, 387);
            this.chart.TabIndex = 23;
            this.chart.UseXValueDateTime = false;
            // 
            // area2
            // 
            this.area2.AreaBrush.Color = System.Drawing.Color.FromArgb(254, 0, 0, 255);
            this.area2.AreaBrush.Gradient.EndColor = System.Drawing.Color.FromArgb(254, 221, 221, 255);
            this.area2.AreaBrush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(254, 217, 217, 255);
            this.area2.AreaBrush.Gradient.StartColor = System.Drawing.Color.FromArgb(254, 0, 0, 255);
            this.area2.AreaBrush.Gradient.UseMiddle = true;
            this.area2.AreaBrush.Gradient.Visible = true;
            this.area2.AreaLines.Visible = false;
            this.area2.Brush.Color = System.Drawing.Color.FromArgb(254, 0, 0, 255);
            this.area2.Brush.Gradient.Transparency = 100;
            this.area2.Title = "수위";
            this.area2.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
            // 
            // HorizontalGraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 430);
            this.Controls.Add(this.playControl);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.comboBox_Time);
            this.Controls.Add(this.chart);
            this.Name = "HorizontalGraphForm";
            this.Text = "횡단도";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DRARODOR.Controls.PlayControl playControl;
        private DRARODOR.Controls.Default.DefaultLabel Label3;
        private Steema.TeeChart.Styles.Area area1;
        private System.Windows.Forms.ComboBox comboBox_Time;
        private DRARODOR.Component.Chart chart;
        private Steema.TeeChart.Styles.Area area2;
    }
}
