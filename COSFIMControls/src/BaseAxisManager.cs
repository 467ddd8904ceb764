/*
 * Base for the axis managers: Calc turns off automatic scaling and sets the minimum, increment and
 * maximum from hooks that return 0 unless overridden. Round gives subclasses decimal rounding or
 * power-of-ten truncation.
 */
using System;
using System.Windows.Forms;

namespace COSFIM.Controls
{
	public abstract class BaseAxisManager
	{
		public virtual void Calc(Steema.TeeChart.Axis axis){
			axis.Automatic = false;
			axis.Minimum = CalcMin(axis.MinYValue);
			axis.Increment = CalcIncrement(axis.Minimum, axis.Maximum);
			axis.Maximum = CalcMax(axis.MaxYValue);
		}
		protected virtual double CalcMin(double minValue){		
			return 0;
		}

		protected virtual double CalcMax(double increment){
			return 0;
		}
	
		protected virtual double CalcIncrement(double minValue, double maxValue){
			return 0;
		}

		/// <summary>
		/// Negative digits round to an int and then truncate to a power of ten, e.g. Round(187, -2)
		/// gives 187 / 100 * 100 = 100.
		/// </summary>
		protected double Round(double value, int digits){
			if(digits > -1){
				return Math.Round(value, digits);			
			}else{
				int division = CalcDivision(-digits);
				return Convert.ToInt32(value) / division * division;
			}
		}

		private int CalcDivision(int digits){
			int division = 1;
			for(int i=0; i<digits; i++){
				division *= 10;
			}
			return division;

		}
	}
}
