using System;

namespace DRARODOR.IO
{
	/// <summary>
	/// ReaderEventArgs에 대한 요약 설명입니다.
	/// </summary>
	public class ReaderEventArgs : EventArgs, ILine
	{

		#region " 필드 "

		private string line;
		private string[] lines;

		#endregion
		#region " 생성자/소멸자 "

		/// <summary>
		/// Captures the reader's arrays by reference at the time the event fires; Line is taken
		/// before the finally block sets it.
		/// </summary>
		public ReaderEventArgs( ILine obj ) : base()
		{
			line = obj.Line;
			
			lines = obj.Lines;
		}

		#endregion
		#region " 이벤트 접근자/변경자 "

		#region " ILine 멤버 "

		/// <summary>
		/// 파일을 읽은 string 개체를 얻습니다.
		/// </summary>
		public string Line
		{
			get
			{
				return line;
			}
		}

		/// <summary>
		/// 파일을 읽은 string[] 개체를 얻습니다.
		/// </summary>
		public string[] Lines
		{
			get
			{
				return lines;
			}
		}
		#endregion
	#endregion
	}
}
