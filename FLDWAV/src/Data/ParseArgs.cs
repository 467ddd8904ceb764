using System;

namespace FLDWAV.Data
{
	/// <summary>
	/// ParseArgs에 대한 요약 설명입니다.
	/// </summary>
	internal class ParseArgs : EventArgs
	{
		#region MemberField
		/// <summary>
		/// Count carried with a parse event; nothing here sets it except callers.
		/// </summary>
		private int preCount;
		#endregion

		#region Constructor Method
		/// <summary>
		/// 생성자 Method
		/// </summary>
		public ParseArgs()
		{
		}
		#endregion
 
		#region Properties
		public int PreCount
		{
			get
			{
				return preCount;
			}
			set
			{
				preCount = value;
			}
		}
		#endregion
	}
}
