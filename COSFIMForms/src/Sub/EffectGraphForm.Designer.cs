namespace COSFIM.Forms.Sub
{
    partial class EffectGraphForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EffectGraphForm));
            this.chart = new DRARODOR.Component.Chart();
            this.area1 = new Steema.TeeChart.Styles.Area();
            this.area2 = new Steema.TeeChart.Styles.Area();
            this.comboBox_Time = new System.Windows.Forms.ComboBox();
            this.Label3 = new DRARODOR.Controls.Default.DefaultLabel();
            this.playControl = new DRARODOR.Controls.PlayControl();
            this.radioButton1 = new DRARODOR.Controls.Default.DefaultRadioButton();
            this.radioButton2 = new DRARODOR.Controls.Default.DefaultRadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chart
            // 
            this.chart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chart.Aspect.View3D = false;
            // 
            // 
            // 
            this.chart.Axes.Bottom.Automatic = false;
            this.chart.Axes.Bottom.AutomaticMaximum = false;
            this.chart.Axes.Bottom.AutomaticMinimum = false;
            this.chart.Axes.Bottom.AxisPen.Visible = false;
            this.chart.Axes.Bottom.AxisPen.Width = 0;
            this.chart.Axes.Bottom.Maximum = 24D;
            this.chart.Axes.Bottom.Minimum = 0D;
            this.chart.Axes.Bottom.MinorTicks.Visible = false;
            this.chart.Axes.Bottom.Ticks.Visible = false;
            this.chart.Axes.Bottom.Visible = false;
            // 
            // 
            // 
            this.chart.Axes.Depth.Inverted = true;
            // 
            // 
            // 
            this.chart.Axes.Left.AxisPen.Width = 0;
            this.chart.Axes.Left.Labels.RoundFirstLabel = false;
            this.chart.Axes.Left.MinorTicks.Visible = false;
            this.chart.Axes.Left.Ticks.Visible = false;
            this.chart.Axes.Left.Title.Caption = "수위(m)";
            this.chart.Axes.Left.Title.Lines = new string[] {
        "수위(m)"};
            this.chart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.chart.ChartLineFormat = "0.0";
            this.chart.Cursor = System.Windows.Forms.Cursors.Default;
            this.chart.Header.Lines = new string[0];
            this.chart.IsSeriesValueChange = false;
            // 
            // 
            // 
            this.chart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.chart.Legend.CheckBoxes = true;
            this.chart.Legend.FontSeriesColor = true;
            this.chart.Legend.Shadow.Visible = false;
            this.chart.Legend.Symbol.Visible = false;
            this.chart.Legend.Transparent = true;
            this.chart.Location = new System.Drawing.Point(1, 1);
            this.chart.Name = "chart";
            // 
            // 
            // 
            this.chart.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(252)))));
            this.chart.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(252)))));
            this.chart.Series.Add(this.area1);
            this.chart.Series.Add(this.area2);
            this.chart.Size = new System.Drawing.Size(585, 387);
            this.chart.TabIndex = 0;
            this.chart.UseXValueDateTime = false;
            // 
            // area1
            // 
            // 
            // 
            // 
            this.area1.AreaBrush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(100)))), ((int)(((byte)(149)))), ((int)(((byte)(237)))));
            // 
            // 
            // 
            this.area1.AreaBrush.Gradient.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(210)))), ((int)(((byte)(250)))),((int)(((byte)(255)))));
            this.area1.AreaBrush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(188)))), ((int)(((byte)(209)))),((int)(((byte)(248)))));
            this.area1.AreaBrush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(100)))), ((int)(((byte)(149)))),((int)(((byte)(237)))));
            this.area1.AreaBrush.Gradient.UseMiddle = true;
            this.area1.AreaBrush.Gradient.Visible = true;
            this.area1.AreaBrush.Solid = false;
            // 
            // 
            // 
            this.area1.AreaLines.Visible = false;
            // 
            // 
            // 
            this.area1.Brush.Color = System.Drawing.Color.CornflowerBlue;
            this.area1.Title = "계산수위-WI";
            // 
            // area2
            // 
            // 
            // 
            // 
            this.area2.AreaBrush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.area2.AreaBrush.Gradient.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))),((int)(((byte)(221)))), ((int)(((byte)(221)))),((int)(((byte)(255)))));
            this.area2.AreaBrush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))),((int)(((byte)(217)))), ((int)(((byte)(217)))),((int)(((byte)(255)))));
            this.area2.AreaBrush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))),((int)(((byte)(0)))), ((int)(((byte)(0)))),((int)(((byte)(255)))));
            this.area2.AreaBrush.Gradient.UseMiddle = true;
            this.area2.AreaBrush.Gradient.Visible = true;
            this.area2.AreaLines.Visible = false;
            // 
            // 
            // 
            this.area2.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))),((int)(((byte)(255)))));
            this.area2.Title = "계산수위-W0";
            // 
            // comboBox_Time
            // 
            this.comboBox_Time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_Time.FormattingEnabled = true;
            this.comboBox_Time.Location = new System.Drawing.Point(59, 398);
            this.comboBox_Time.Name = "comboBox_Time";
            this.comboBox_Time.Size = new System.Drawing.Size(121, 20);
            this.comboBox_Time.TabIndex = 1;
            this.comboBox_Time.Visible = false;
            this.comboBox_Time.SelectedIndexChanged += new System.EventHandler(this.comboBox_Time_SelectedIndexChanged);
            // 
            // Label3
            // 
            this.Label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label3.AutoSize = true;
            this.Label3.ForeColor = System.Drawing.Color.Sienna;
            this.Label3.Location = new System.Drawing.Point(12, 402);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(41, 12);
            this.Label3.TabIndex = 16;
            this.Label3.Text = "시각 : ";
            this.Label3.Visible = false;
            // 
            // playControl
            // 
            this.playControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.playControl.LargeChange = 20;
            this.playControl.Location = new System.Drawing.Point(186, 394);
            this.playControl.Maximum = 101;
            this.playControl.Minimum = 0;
            this.playControl.Name = "playControl";
            this.playControl.Size = new System.Drawing.Size(389, 32);
            this.playControl.SmallChange = 1;
            this.playControl.TabIndex = 18;
            this.playControl.Value = 70;
            this.playControl.Visible = false;
            this.playControl.Stop += new System.EventHandler(this.playControl_Stop);
            this.playControl.Tick += new System.EventHandler(this.playControl_Tick);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(6, 18);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(47, 16);
            this.radioButton1.TabIndex = 20;
            this.radioButton1.Text = "최대";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(59, 18);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(83, 16);
            this.radioButton2.TabIndex = 21;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "에니메이션";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(252)))));
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Location = new System.Drawing.Point(13, 342);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(148, 43);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "모드";
            // 
            // EffectGraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 430);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.playControl);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.comboBox_Time);
            this.Controls.Add(this.chart);
            this.Name = "EffectGraphForm";
            this.Text = "EffectGraphForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DRARODOR.Component.Chart chart;
        private System.Windows.Forms.ComboBox comboBox_Time;
        private DRARODOR.Controls.Default.DefaultLabel Label3;
        private DRARODOR.Controls.PlayControl playControl;
        private Steema.TeeChart.Styles.Area area1;
        private Steema.TeeChart.Styles.Area area2;
        private DRARODOR.Controls.Default.DefaultRadioButton radioButton1;
        private DRARODOR.Controls.Default.DefaultRadioButton radioButton2;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
