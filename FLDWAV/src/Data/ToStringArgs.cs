using System;
using System.Text;

namespace FLDWAV.Data
{
	/// <summary>
	/// ToStringArgs에 대한 요약 설명입니다.
	/// </summary>
	internal class ToStringArgs : EventArgs
	{
		#region Member Field
		/// <summary>
		/// Shared builder that handlers append to; the instance passed in is kept, not copied.
		/// </summary>
		private readonly StringBuilder builder;
		#endregion

		#region Constructor Method
		/// <summary>
		/// 생성자 Method
		/// </summary>
		public ToStringArgs( StringBuilder builder)
		{
			this.builder = builder;
		}
		#endregion

		#region Properties
		public StringBuilder StringBuilder
		{
			get
			{
				return builder;
			}
		}
		#endregion
	}
}
