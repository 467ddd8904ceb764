using System;
using DRARODOR.Component;
using DRARODOR;

namespace FLDWAV.Forms
{
	/// <summary>
	/// Scales an axis from zero up to a maximum fixed at construction, widened by one sixth and
	/// split into six rounded steps.
	/// </summary>
	class SectionFluxAxisManager : COSFIM.Controls.BaseAxisManager
	{
		double maxValue;

		public SectionFluxAxisManager(double maxValue)
		{
			this.maxValue = maxValue;
		}

		public override void Calc(Steema.TeeChart.Axis axis)
		{
			axis.Automatic = false;
			axis.Maximum = maxValue;

			// The first pass widens and rounds the range, but Minimum is then reset to 0. Only the
			// widened, rebuilt Maximum carries into the second pass.
			double v = axis.Maximum - axis.Minimum;
			axis.Maximum += v / 6;
			axis.Minimum -= ((v / 6) * 3);

			axis.Minimum = this.CalcMin(axis.Minimum);
			axis.Increment = this.CalcIncrement(axis.Minimum, axis.Maximum);
			axis.Maximum = axis.Minimum + this.CalcMax(axis.Increment);

			axis.Minimum = 0;
			axis.Increment = this.CalcIncrement(axis.Minimum, axis.Maximum);
			axis.Maximum = axis.Minimum + this.CalcMax(axis.Increment);
		}

		protected override double CalcMin(double minValue)
		{
			if (Math.Abs(minValue) > 1)
			{
				minValue = Round(minValue, 0);
			}
			else
			{
				minValue = Round(minValue, 1);
			}

			return minValue;
		}

		protected override double CalcMax(double increment)
		{
			return increment * 6;
		}

		protected override double CalcIncrement(double minValue, double maxValue)
		{
			double it = (maxValue - minValue) / 6;

			// The rounding unit depends on the step size: whole units under 10, Round with -1
			// under 100, otherwise -2. Each case first adds half of that unit.
			if (Math.Abs(it) < 10)
			{
				return Round(it + 0.5, 0);
			}

			if (it < 100)
			{
				return Round(it + 5, -1);
			}

			return Round(it + 50, -2);
		}
	}
}
