/*
 * Scales a water level axis the same way as ObsWaterLevelAxisManager. It widens the data and
 * static-line range by a sixth above and seven sixths below, floors the minimum, and rebuilds the
 * maximum as six rounded increments.
 */
using System.Windows.Forms;
using DRARODOR.Component;

namespace COSFIM.Controls
{
	public class WaterLevelAxisManager : MinMaxAxisManager
	{
        public WaterLevelAxisManager()
        {
        }

        public WaterLevelAxisManager(ChartLineCollection staticLineList)
            : base(staticLineList)
        {
        }

		public override void Calc(Steema.TeeChart.Axis axis){			
			base.Calc(axis);
			axis.Labels.ValueFormat = "#,##0.0";			

			double defferenceValue = axis.Maximum - axis.Minimum;

			axis.Maximum = defferenceValue / 6 + axis.Maximum;
			axis.Minimum = axis.Minimum - defferenceValue / 6 * 7 ;
	
			axis.Minimum = CalcMin(axis.Minimum);
			axis.Increment = CalcIncrement(axis.Minimum, axis.Maximum);
			axis.Maximum = axis.Minimum + CalcMax(axis.Increment);
		}
	

		/// <summary>
		/// Values above 1 are floored to whole numbers and smaller ones to one decimal, e.g. 93.4
		/// becomes 93 and 0.87 becomes 0.8.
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

			// Steps over 1 round to whole numbers and smaller ones to tenths, e.g. 0.23 becomes
			// Round(0.28, 1) = 0.3.
			if(defferenceValue > 1)				
				return Round(defferenceValue + 0.5, 0);				
			else			
				return Round(defferenceValue + 0.05, 1);	
		}
	}
}
