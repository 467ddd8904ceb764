using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace COSFIM.Forms
{
	partial class FluxChartForm
	{
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FluxChartForm));
			this.chart = new COSFIM.Forms.DataChart();
			this.SuspendLayout();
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
			this.chart.Axes.Bottom.Title.Lines = new string[] {
        "날짜"};
			this.chart.Axes.Bottom.Title.Visible = false;
			this.chart.Axes.Left.AxisPen.Width = 0;
			this.chart.Axes.Left.Labels.RoundFirstLabel = false;
			this.chart.Axes.Left.MinorTicks.Visible = false;
			this.chart.Axes.Left.Ticks.Visible = false;
			this.chart.Axes.Left.Title.Caption = "유량(㎥/s)";
			this.chart.Axes.Left.Title.Lines = new string[] {
        "유량(㎥/s)"};
			this.chart.Axes.Left.Title.Visible = false;
			this.chart.Axes.Right.AxisPen.Width = 0;
			this.chart.Axes.Right.Labels.RoundFirstLabel = false;
			this.chart.Axes.Right.MinorTicks.Visible = false;
			this.chart.Axes.Right.Ticks.Visible = false;
			this.chart.Axes.Right.Title.Visible = false;
			this.chart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
			this.chart.ChartLineFormat = "0.0";
			this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chart.Header.Lines = new string[] {
        "TeeChart"};
			this.chart.IsSeriesValueChange = false;
			this.chart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
			this.chart.Legend.CheckBoxes = true;
			this.chart.Legend.FontSeriesColor = true;
			this.chart.Legend.Shadow.Visible = false;
			this.chart.Legend.Symbol.Visible = false;
			this.chart.Legend.Transparent = true;
			this.chart.Location = new System.Drawing.Point(0, 0);
			this.chart.Name = "chart";
			this.chart.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(252)))));
			this.chart.Size = new System.Drawing.Size(440, 297);
			this.chart.TabIndex = 1;
			this.chart.UseXValueDateTime = true;
			// 
			// FluxChartForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(440, 297);
			this.Controls.Add(this.chart);
			this.Name = "FluxChartForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "유량자료";
			this.ResumeLayout(false);

		}

		#endregion

		private DataChart chart;
		
    }
}
