/*
 * Line chart for one time series with dates on the horizontal axis. The constructor styles the
 * axes and panel and attaches a single fast-line series and a marks tooltip. OnPaint then writes
 * the left and right axis titles as plain text in the bottom corners, and OnCreateString turns a
 * pointer position into a date and a left-axis value. Each of the three catches any exception and
 * only writes its message to the trace output.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace COSFIM.Forms
{
	/// <summary>
	/// DataChart에 대한 요약 설명입니다.
	/// </summary>
	class DataChart:
		
		DRARODOR.Component.Chart
	{

		/// <summary>
		/// 생성자
		/// </summary>
		public DataChart()
		{
			// Created before the try block so both fields exist even if the styling below throws;
			// after an exception only the settings that already ran are applied.
			FastLine1 = new Steema.TeeChart.Styles.FastLine();
			this.MarksTip1 = new Steema.TeeChart.Tools.MarksTip();
			try
			{
				base.Aspect.View3D = false;
				Steema.TeeChart.Drawing.ChartPen pen = this.Axes.Bottom.AxisPen;
				pen.Visible = false;
				pen.Width = 0;
				this.Axes.Bottom.Labels.DateTimeFormat = "dd일HH시";
				this.Axes.Bottom.Labels.ValueFormat = "dd일HH시";
				pen = this.Axes.Bottom.MinorTicks;
				pen.Visible = false;
				pen = this.Axes.Bottom.Ticks;
				pen.Visible = false;
				this.Axes.Bottom.Title.Caption = "날짜";
				this.Axes.Bottom.Title.Lines = new string[] { "날짜" };
				// The caption is kept while the drawn title is hidden; the same holds for the left
				// and right titles, whose captions OnPaint and OnCreateString read.
				this.Axes.Bottom.Title.Visible = false;
				pen = this.Axes.Left.AxisPen;
				pen.Width = 0;
				this.Axes.Left.Labels.RoundFirstLabel = false;
				pen = this.Axes.Left.MinorTicks;
				pen.Visible = false;
				pen = this.Axes.Left.Ticks;
				pen.Visible = false;
				this.Axes.Left.Title.Visible = false;
				pen = this.Axes.Right.AxisPen;
				pen.Width = 0;
				this.Axes.Right.Labels.RoundFirstLabel = false;
				pen = this.Axes.Right.MinorTicks;
				pen.Visible = false;
				pen = this.Axes.Right.Ticks;
				pen.Visible = false;
				this.Axes.Right.Title.Visible = false;
				base.BackColor = Color.FromArgb(244, 244, 250);
				this.Panel.Brush.Color = Color.FromArgb(254, 240, 255, 252);
				base.Series.Add(this.FastLine1);
				base.Tools.Add(this.MarksTip1);
				// Marks X values as dates, which OnCreateString relies on when it reads the
				// bottom-axis value back with DateTime.FromOADate.
				base.UseXValueDateTime = true;
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e.Message + Environment.NewLine,
					"DataChart Control - Constructor");
			}
		}
		private Steema.TeeChart.Styles.FastLine FastLine1;
		private Steema.TeeChart.Tools.MarksTip MarksTip1;

		/// <summary>
		/// OnPaint
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// The base chart is painted first so the two captions are drawn on top of it, both
				// 20 pixels above the bottom edge, the right one starting 85 pixels left of the
				// right edge.
				base.OnPaint(e);
				e.Graphics.DrawString(this.Axes.Left.Title.Caption, this.Font,
					Brushes.Black, 0, this.Height - 20);
				e.Graphics.DrawString(this.Axes.Right.Title.Caption, this.Font,
					Brushes.Black, this.Width - 85, this.Height - 20);

			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.Message + Environment.NewLine,
					"DataChart Control - OnPaint");

			}
		}

		/// <summary>
		/// OnCreateString
		/// </summary>
		/// <param name="e"></param>
		protected override void OnCreateString(DRARODOR.Component.CreateStringEventArgs e)
		{
			try
			{
				Point pt = e.Point;
				StringBuilder sb = new StringBuilder(256);
				sb.Append("날짜: ");
				// CalcPosPoint converts the pixel coordinate into an axis value; the text has two
				// lines, the date as yyyy-MM-dd HH:mm and the left-axis value to two decimals.
				sb.AppendLine(DateTime.FromOADate(base.Chart.Axes.Bottom.CalcPosPoint(pt.X))
					.ToString("yyyy-MM-dd HH:mm"));
				sb.Append(base.Chart.Axes.Left.Title.Caption);
				sb.Append(": ");
				sb.AppendLine(base.Chart.Axes.Left.CalcPosPoint(pt.Y).ToString("0.00"));
				e.Text = sb.ToString();
			}
			catch(Exception exception)
			{
				Trace.WriteLine(exception.Message + Environment.NewLine,
					"DataChart Control - OnCreateString");
			}
		}
	}
}
