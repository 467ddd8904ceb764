using System;

namespace DRARODOR.Controls
{
	/// <summary>
    /// System.EventArgs의 파생 클래스로서 ParameterControl형 컨트롤의 이벤트를 담당하는 클래스입니다.
	/// </summary>
	public class ParameterControlEventArgs : EventArgs
	{
		/// <summary>
		/// Value before the change and value after it, in that order.
		/// </summary>
		private double pre, current;
		
		public ParameterControlEventArgs(double pre, double current)
		{
			this.pre = pre;
			this.current = current;
		}

		/// <summary>
		/// 파라미터의 기존 값을 가져옵니다.
		/// </summary>
		public double Pre
		{
			get
			{
				return this.pre;
			}
		}
		
		/// <summary>
		/// 파라미터의 변경된 값을 가져옵니다.
		/// </summary>
		public double Current
		{
			get
			{
				return this.current;
			}
		}
	}
}
