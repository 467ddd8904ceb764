/*
 * Scales a rainfall axis into four equal steps whose top is 25% above the data maximum, or 20 for
 * small maxima.
 */
using System.Windows.Forms;

namespace COSFIM.Controls
{
	public class RainFallAxisManager : BaseAxisManager
	{
		public override void Calc(Steema.TeeChart.Axis axis){
			axis.Automatic = false;
			axis.Maximum = CalcMax(axis.MaxYValue);
			axis.Increment = CalcIncrement(axis.Minimum, axis.Maximum);
			axis.Labels.ValueFormat = "#,##0";
		}

		protected override double CalcMax(double maxValue){
			if(maxValue > 17)
				return maxValue * 1.25;
			else
				return  20;
		}
	
		protected override double CalcIncrement(double minValue, double maxValue){			
			// E.g. a data max of 40 gives a maximum of 50 and an increment of 12.5.
			return maxValue / 4;
		}
	}
}
