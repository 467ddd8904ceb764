/*
 * Abstract base for ISave whose Save does nothing and always returns false.
 */
namespace DRARODOR.IO
{
	/// <summary>
	/// OutputStream에 대한 요약 설명입니다.
	/// </summary>
	public abstract class OutputStream:ISave
	{
  #region " IOutput 멤버 "
		#region " IOutput 메서드 "

		public bool Save()
		{
			return false;
		}

		#endregion
  #endregion
		#region " 생성자/소멸자 "
		protected OutputStream()
			:base()
		{
		}
		#endregion
	}
}
