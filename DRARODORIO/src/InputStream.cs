/*
 * Abstract base for ILoad whose Load does nothing and always returns false.
 */
namespace DRARODOR.IO
{
	/// <summary>
	/// InputStream에 대한 요약 설명입니다.
	/// </summary>
	public abstract class InputStream:ILoad
	{
  #region " IInput 멤버 "
		#region " IInput 메서드 "

		public bool Load()
		{
			return false;
		}

		#endregion
  #endregion
		
		#region " 생성자/소멸자 "
		protected InputStream()
			:base()
		{
		}
		#endregion
	}
}
