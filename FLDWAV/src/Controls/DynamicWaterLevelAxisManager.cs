/*
 * Widens the axis the base class computed by one sixth of its span at each end. It then moves the
 * minimum down to a round value and rebuilds the maximum as six rounded increments above it, so
 * the axis ends on exactly six equal steps.
 */
using System;
using DRARODOR.Component;
using DRARODOR;

namespace FLDWAV.Controls
{
	class DynamicWaterLevelAxisManager : COSFIM.Controls.MinMaxAxisManager
	{
		public DynamicWaterLevelAxisManager()
		{
		}

		public DynamicWaterLevelAxisManager(ChartLineCollection staticLineList)
			: base(staticLineList)
		{
		}

		public override void Calc(Steema.TeeChart.Axis axis)
		{
			base.Calc(axis);

			double interval = axis.Maximum - axis.Minimum;
			axis.Maximum += interval / 6;

			axis.Minimum -= interval / 6;
			axis.Minimum = this.CalcMin(axis.Minimum);
			axis.Increment = this.CalcIncrement(axis.Minimum, axis.Maximum);
			axis.Maximum = axis.Minimum + this.CalcMax(axis.Increment);
		}

		protected override double CalcMin(double minValue)
		{
			// Values beyond ±1 are floored to whole units, and smaller ones to tenths: 0.37
			// becomes 0.3 and -0.37 becomes -0.4.
			if (Math.Abs(minValue) > 1)
			{
				minValue = Math.Floor(minValue);
			}
			else
			{
				minValue = Math.Floor(minValue * 10) / 10;
			}

			return minValue;
		}

		protected override double CalcMax(double increment)
		{
			return increment * 6;
		}

		protected override double CalcIncrement(double minValue, double maxValue)
		{
			double increment = (maxValue - minValue) / 6;

			if (Math.Abs(increment) > 1)
			{
				increment = base.Round(increment + 0.5, 0);
			}
			else
			{
				increment = base.Round(increment + 0.05, 1);
			}

			return increment;
		}


	}
}
