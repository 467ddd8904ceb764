/*
 * Sets fixed bounds and a step on a TeeChart axis from its data range. Calc widens the range by a
 * sixth on each side and floors the minimum with CalcMin. It then takes a step from CalcIncrement,
 * and CalcMax puts the top exactly six steps above the minimum.
 */
using System;
using FarPoint.Win.Spread;
using Steema.TeeChart;
using Steema.TeeChart.Styles;

namespace COSFIM.Controls
{
    class WLChartAxisManage : BaseAxisManager
    {
        public override void Calc(Axis axis)
        {
            axis.Automatic = false;
            axis.Labels.ValueFormat = "#,##0.00";
            
            // Example: data from 12 to 24 gives delta 12 and bounds of 10 and 26. CalcMin keeps
            // 10, the step (26-10)/6 = 2.67 becomes 3, and the top ends at 10 + 18 = 28.
            axis.Maximum = axis.MaxYValue;
            axis.Minimum = axis.MinYValue;
            double delta = axis.Maximum - axis.Minimum;
            
            axis.Maximum = delta / 6 + axis.Maximum;
            axis.Minimum = axis.MinYValue - delta / 6;

            axis.Minimum = CalcMin(axis.Minimum);

            double increment = CalcIncrement(axis.Minimum, axis.Maximum);
            axis.Increment = increment < 0 ? 0 : increment;

            axis.Maximum = axis.Minimum + this.CalcMax(axis.Increment);
        }


        protected override double CalcMin(double minValue)
        {
            // Floors to whole units above 10, to tenths above 1, and otherwise to hundredths, so
            // 3.47 becomes 3.4.
            if (minValue > 10)
            {
                minValue = Math.Floor(minValue);
            }
            else if (minValue > 1)
            {
                minValue = Math.Floor(minValue * 10) / 10;
            }
            else
            {
                minValue = Math.Floor(minValue * 100) / 100;
            }

            return minValue;
        }

        protected override double CalcMax(double increment)
        {
            return increment * 6;
        }


        protected override double CalcIncrement(double minValue, double maxValue)
        {
            double ret = (maxValue - minValue) / 6;

            if (ret > 1)
            {
                // Adding half a unit before rounding pushes any fractional step up, so 2.67
                // becomes 3 and 0.23 becomes 0.3.
                ret = Math.Round(ret + 0.5, 0);
            }
            else if (ret > 0.1)
            {
                ret = Math.Round(ret + 0.05, 1);
            }
            else
            {
                ret = Math.Round(ret + 0.005, 2);
            }

            return ret;
        }
    }
}
