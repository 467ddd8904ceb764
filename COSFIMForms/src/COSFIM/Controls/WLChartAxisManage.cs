/*
 * Sets a chart axis to a fixed scale of six equal steps around the data. Calc pads the data range
 * by a sixth on each side and rounds the minimum down with CalcMin. It then derives the step with
 * CalcIncrement and rebuilds the maximum from CalcMax, so the top sits exactly six steps above the
 * bottom.
 */
using System;
using System.Windows.Forms;
using DRARODOR.Component;
using COSFIM.Data;
using COSFIM.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace COSFIM.Controls
{
	/// <summary>
	/// WLChartAxisManage에 대한 요약 설명입니다.
	/// </summary>
	class WLChartAxisManage:
		BaseAxisManager
	{
		/// <summary>
		/// Calc
		/// </summary>
		/// <param name="axis"></param>
		public override void Calc(Steema.TeeChart.Axis axis)
		{
			axis.Automatic = false;
			axis.Labels.ValueFormat = "#,##0.00";
			axis.Maximum = axis.MaxYValue;
			axis.Minimum = axis.MinYValue;
			// Worked example: data from 10 to 16 gives gap 6 and a padded range of 9 to 17.
			// CalcMin keeps 9, the step (17-9)/6 = 1.33 becomes 2, and the final maximum is 9 + 12
			// = 21. If all values are equal, gap and step are 0 and the maximum equals the
			// minimum.
			double gap = axis.Maximum - axis.Minimum;
			axis.Maximum = gap / 6 + axis.Maximum;
			axis.Minimum = axis.MinYValue - gap / 6;
			axis.Minimum = this.CalcMin(axis.Minimum);
			double temp = this.CalcIncrement(axis.Minimum, axis.Maximum);
			axis.Increment = (temp < 0) ? 0 : temp;
			axis.Maximum = axis.Minimum + this.CalcMax(axis.Increment);
		}

		/// <summary>
		/// CalcMin
		/// </summary>
		/// <param name="minValue"></param>
		/// <returns></returns>
		protected override double CalcMin(double minValue)
		{
			// Values of 0.1 or less, negatives included, come back unchanged; above that the floor
			// works to whole units, tenths or hundredths, e.g. 3.47 becomes 3.4.
			if(minValue > 10)
			{
				minValue = Math.Floor(minValue);
			}
			else if(minValue > 1)
			{
				minValue = Math.Floor(minValue * 10) / 10;
			}		
			else if(minValue > 0.1)
			{
				minValue = Math.Floor(minValue * 100) / 100;
			}
			return minValue;
		}	
	
		/// <summary>
		/// CalcMax
		/// </summary>
		/// <param name="increment"></param>
		/// <returns></returns>
		protected override double CalcMax(double increment)
		{
			return increment * 6;
		}	
		
		/// <summary>
		/// CalcIncrement
		/// </summary>
		/// <param name="minValue"></param>
		/// <param name="maxValue"></param>
		/// <returns></returns>
		protected override double CalcIncrement(double minValue, double maxValue)
		{
			double temp = (maxValue - minValue) / 6;
			
			// Adding half a unit before rounding pushes the step up to the next unit in most
			// cases, e.g. 0.23 becomes round(0.28, 1) = 0.3; steps of 0.01 or less are returned as
			// they are.
			if(temp > 1)
			{
				temp = Math.Round(temp + 0.5, 0);
			}
			else if(temp > 0.1)
			{
				temp = Math.Round(temp + 0.05, 1);
			}
			else if(temp > 0.01)
			{
				temp = Math.Round(temp + 0.005, 2);
			}
			return temp;
		}
	}
}
