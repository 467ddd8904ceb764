using System;
using Steema.TeeChart;

using COSFIM.Controls;

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// Scales a chart flow axis to six equal steps with rounded increments, leaving headroom above
    /// the largest value.
    /// </summary>
    class DeterminationFluxAxisManager : BaseAxisManager
    {
        public override void Calc(Axis axis)
        {
            axis.Automatic = false;
            // Adds one sixth of the data maximum as headroom. For example, a maximum of 600 gives
            // 700.
            axis.Maximum = ((axis.MaxYValue / 6) * 1) + axis.MaxYValue;
            axis.Increment = CalcIncrement(axis.Minimum, axis.Maximum);
            // The maximum is reset to six increments, so the top label falls on a gridline. It can
            // land slightly above the headroom value, since the increment is rounded up to the
            // next step.
            axis.Maximum = CalcMax(axis.Increment);
        }

        protected override double CalcMax(double increment)
        { return (increment * 6); }

        protected override double CalcIncrement(double minValue, double maxValue)
        {
            // Worked example: a range from 0 to 700 gives 116.7, which rounds up to 200, so the final
            // maximum is 1200.
            double increment = ((maxValue - minValue) / 6);

            // Below 10 the step is rounded up to a whole number. Between 10 and 100 it is rounded
            // up to the next 10, and above that up to the next 100.
            if (increment < 10)
            { increment = Math.Round((increment + 0.5F), 0); }
            else if (increment < 100)
            {
                long temp = (long)Math.Ceiling(increment / 10);
                temp *= 10;
                increment = temp;
            }
            else
            {
                long temp = (long)Math.Ceiling(increment / 100);
                temp *= 100;
                increment = temp;
            }

            return increment;
        }
    }
}
