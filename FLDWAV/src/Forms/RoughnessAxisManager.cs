using Steema.TeeChart;
using COSFIM.Controls;

namespace FLDWAV.Forms
{
	/// <summary>
	/// 조도계수 그래프의 좌측 (조도계수) 축 관리자입니다. <see cref="RoughnessFluxAxisManager"/> 와 같이
	/// 자료 범위를 위아래로 1/6 씩 넓히고, 최소값부터 반올림한 간격 6 개로 나눕니다.
	/// </summary>
	internal class RoughnessAxisManager : RoughnessFluxAxisManager
	{
		/// <summary>
		/// 세로축 자료 (Y 값) 의 범위로 축을 계산합니다.
		/// </summary>
		public override void Calc(Axis axis)
		{
			axis.Automatic = false;

			double range = axis.MaxYValue - axis.MinYValue;
			axis.Maximum = (range / 6) + axis.MaxYValue;
			axis.Minimum = axis.MinYValue - (range / 6);

			axis.Increment = CalcIncrement(axis.Minimum, axis.Maximum);
			axis.Maximum = axis.Minimum + CalcMax(axis.Increment);
		}
	}
}
