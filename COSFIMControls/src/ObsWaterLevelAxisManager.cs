/*
 * Scales an observed water level axis. The range from MinMaxAxisManager is widened, the minimum is
 * floored, and the maximum is rebuilt as six whole increments above it.
 */
using System.Windows.Forms;
using DRARODOR.Component;

namespace COSFIM.Controls
{
	public class ObsWaterLevelAxisManager : MinMaxAxisManager
	{
        public ObsWaterLevelAxisManager()
        {
        }

        public ObsWaterLevelAxisManager(ChartLineCollection staticLineList)
            : base(staticLineList)
        {
        }

		public override void Calc(Steema.TeeChart.Axis axis){			
			base.Calc(axis);
			axis.Labels.ValueFormat = "#,##0.0";			

			// E.g. range 100 to 106: the span of 6 gives a maximum of 107 and a minimum of 93,
			// which leaves the data in the upper part of the axis.
			double defferenceValue = axis.Maximum - axis.Minimum;

			axis.Maximum = defferenceValue / 6 + axis.Maximum;
			axis.Minimum = axis.Minimum - defferenceValue / 6 * 7 ;

			axis.Minimum = CalcMin(axis.Minimum);
			// With min 93 and max 107 the step is Round(2.83, 0) = 3, so the final maximum is 93 +
			// 18 = 111.
			axis.Increment = CalcIncrement(axis.Minimum, axis.Maximum);
			axis.Maximum = axis.Minimum + CalcMax(axis.Increment);
		}
	

		/// <summary>
		/// Values above 1 are rounded down to whole numbers. Values of 1 or less keep one decimal,
		/// matching the "#,##0.0" format.
		/// </summary>
		protected override double CalcMin(double minValue){			
			if( minValue > 1)
				minValue = System.Math.Floor(minValue);
			else
				minValue = System.Math.Floor(minValue * 10) / 10;

			return minValue;
		}

		protected override double CalcMax(double increment){
			return increment * 6;
		}
	
		protected override double CalcIncrement(double minValue, double maxValue){
			double defferenceValue = (maxValue - minValue) / 6;

			// Adding half a unit before rounding moves most values up to the next step.
			if(defferenceValue > 1)				
				return Round(defferenceValue + 0.5, 0);				
			else			
				return Round(defferenceValue + 0.05, 1);	
		}
	}
}
