/*
 * Event data for Parsed that holds the parsed table the reader had when the args were built.
 */
using System;

namespace DRARODOR.IO
{
	/// <summary>
	/// ParseEventArgs에 대한 요약 설명입니다.
	/// </summary>
	public class ParseEventArgs : EventArgs, IParseLine
	{
		#region " 필드 "

		private string[][] parseArray;
		#endregion
		#region " 생성자/소멸자 "

		public ParseEventArgs( IParseLine obj ) : base()
		{
			// For an EntryDataReader, this shares the reader's own jagged array rather than
			// copying its rows.
			parseArray = obj.ParseLineArray;
        }
        #endregion

        #region " 이벤트 접근자/변경자 "

        #region " IParseLine 멤버 "

        public string[][] ParseLineArray
		{
			get
			{
				return parseArray;
			}
		}
        #endregion
        #endregion
	}
}
