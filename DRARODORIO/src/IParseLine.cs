namespace DRARODOR.IO
{
	/// <summary>
	/// IParseLine에 대한 요약 설명입니다.
	/// </summary>
	public interface IParseLine
	{
		/// <summary>
		/// One row per collected line, each row holding the fields LineParse produced for it.
		/// </summary>
		string[][] ParseLineArray
		{
			get;
		}
	}
}
