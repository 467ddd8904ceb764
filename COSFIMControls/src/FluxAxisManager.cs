/*
 * Scales a flux axis to twice its data maximum, then to six steps of a rounded increment.
 */
using System.Windows.Forms;

namespace COSFIM.Controls
{
	public class FluxAxisManager : BaseAxisManager
	{
		public override void Calc(Steema.TeeChart.Axis axis){
			axis.Automatic = false;
			axis.Maximum = axis.MaxYValue + axis.MaxYValue;
			axis.Increment = CalcIncrement(axis.Minimum, axis.Maximum);
			axis.Maximum = CalcMax(axis.Increment);
		}

		protected override double CalcMax(double increment){
			return increment * 6;
		}
	
		protected override double CalcIncrement(double minValue, double maxValue){
			// E.g. data max 20 and min 0: the maximum is 40, the step of 6.67 becomes Round(7.17,
			// 0) = 7, and the axis ends at 42.
			double tempIncrement = (maxValue - minValue) / 6;

			if(tempIncrement < 10){
				return Round(tempIncrement + 0.5, 0);
			}

			if(tempIncrement < 100){
				return Round(tempIncrement + 5, -1);
			}

			return Round(tempIncrement + 50, -2);
		}		
	}
}
