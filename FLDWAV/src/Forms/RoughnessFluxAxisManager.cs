/*
 * Fixes a TeeChart axis scale by padding the data range by a sixth on each side and splitting it
 * into six rounded steps.
 */
using Steema.TeeChart;
using COSFIM.Controls;

namespace FLDWAV.Forms
{
	/// <summary>
	/// RoughnessFluxAxisManager에 대한 요약 설명입니다.
	/// </summary>
	internal class RoughnessFluxAxisManager : BaseAxisManager
	{
		#region Method
		public override void Calc(Axis axis)
		{
			axis.Automatic = false;

			axis.Increment = axis.MaxXValue - axis.MinXValue;
			axis.Maximum = (axis.Increment / 6) + axis.MaxXValue;
			axis.Minimum = axis.MinXValue - (axis.Increment / 6);

			axis.Increment = CalcIncrement( axis.Minimum, axis.Maximum );
			// Six rounded steps from the minimum, so this can exceed the padded maximum.
			axis.Maximum = axis.Minimum + CalcMax( axis.Increment );
		}

		protected override double CalcMax( double increment )
		{
			return increment * 6.0;
		}

		protected override double CalcIncrement(double minValue, double maxValue)
		{
			double increment = ( maxValue - minValue ) / 6.0;

			// Half of the rounding unit is added first, so 3.2 becomes 3.7 before Round at 0
			// places.
			if ( increment < 0.1 )
			{
				return Round( increment + 0.005, 2 );
			}
			else if ( increment < 1 )
			{
				return Round( increment + 0.05, 1 );
			}
			else if ( increment < 10 )
			{
				return Round( increment + 0.5, 0 );
			}
			else if ( increment < 100 )
			{
				return Round( increment + 5, -1 );
			}
			else
			{
				return Round( increment + 50, -2 );
			}
		}
		#endregion
	}
}
