/*
 * Chart control with one fast line series over date-time x values, laid out in the constructor
 * with ticks and axis titles hidden. OnPaint draws the left and right axis captions as plain text
 * near the bottom corners. OnCreateString builds the marks-tip text from the pointer position: the
 * date under its x coordinate and the left-axis value under its y coordinate. Each override
 * catches its own exceptions and writes them to Trace, so errors there do not reach the caller.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DRARODOR.Component;
using DRARODOR.Data;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using FLDWAV.Data;
using static DRARODOR.Util;

namespace FLDWAV.Forms
{
	class DataChart : DRARODOR.Component.Chart
	{
		public DataChart()
			: base()
		{
			this.FastLine1 = new Steema.TeeChart.Styles.FastLine();
			this.MarksTip1 = new Steema.TeeChart.Tools.MarksTip();

			try
			{
				base.Aspect.View3D = false;
				this.Axes.Bottom.AxisPen.Visible = false;
				this.Axes.Bottom.AxisPen.Width = 0;
				// The format shows day and hour only, for example 05일14시.
				this.Axes.Bottom.Labels.DateTimeFormat = "dd일HH시";
				this.Axes.Bottom.Labels.ValueFormat = "dd일HH시";
				this.Axes.Bottom.MinorTicks.Visible = false;
				this.Axes.Bottom.Ticks.Visible = false;
				this.Axes.Bottom.Title.Caption = "날짜";
				this.Axes.Bottom.Title.Lines = new string[] { "날짜" };
				// Axis titles stay hidden, and OnPaint draws the left and right captions itself.
				this.Axes.Bottom.Title.Visible = false;
				this.Axes.Left.AxisPen.Width = 0;
				this.Axes.Left.Labels.RoundFirstLabel = false;
				this.Axes.Left.MinorTicks.Visible = false;
				this.Axes.Left.Ticks.Visible = false;
				this.Axes.Left.Title.Visible = false;
				this.Axes.Right.AxisPen.Width = 0;
				this.Axes.Right.Labels.RoundFirstLabel = false;
				this.Axes.Right.MinorTicks.Visible = false;
				this.Axes.Right.Ticks.Visible = false;
				this.Axes.Right.Title.Visible = false;
				this.BackColor = Color.FromArgb(244, 244, 250);
				this.Panel.Brush.Color = Color.FromArgb(254, 240, 255, 252);
				this.Series.Add(this.FastLine1);
				this.Tools.Add(this.MarksTip1);
				// X values are OLE automation dates, which OnCreateString turns back into dates
				// with DateTime.FromOADate.
				this.UseXValueDateTime = true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message + Environment.NewLine, "DataChart Control - Constructor");
			}
		}


		private FastLine FastLine1;
		private MarksTip MarksTip1;

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{

				base.OnPaint(e);

				// Left caption at x 0, right caption 85 pixels from the right edge, both 20 pixels
				// above the bottom.
				e.Graphics.DrawString(this.Axes.Left.Title.Caption, base.Font, Brushes.Black, 0, this.Height - 20);
				e.Graphics.DrawString(this.Axes.Right.Title.Caption, base.Font, Brushes.Black, this.Width - 85, this.Height - 20);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message + Environment.NewLine, "DataChart Control - OnPaint");
			}
		}

		protected override void OnCreateString(CreateStringEventArgs e)
		{
			try
			{
				Point point = e.Point;
				StringBuilder builder = new StringBuilder(256);
				builder.Append("날짜: ");
				// CalcPosPoint converts the pixel x to a bottom-axis value, shown to the minute.
				builder.AppendLine(DateTime.FromOADate(base.Chart.Axes.Bottom.CalcPosPoint(point.X)).ToString("yyyy-MM-dd HH:mm"));
				builder.Append(this.Chart.Axes.Left.Title.Caption);
				builder.Append(": ");
				// The value always comes from the left axis and is shown with two decimals.
				builder.AppendLine(this.Chart.Axes.Left.CalcPosPoint(point.Y).ToString("0.00"));
				e.Text = builder.ToString();
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message + Environment.NewLine, "DataChart Control - OnCreateString");
			}
		}
	}
}
