using System;

namespace COSFIM.Provider
{
	/// <summary>
	/// 홍수통제소를 업로딩하는 파일 정보를 저장할 때 
	/// 사용되는 구조체입니다.
	/// </summary>
	public struct FldFileData
	{
		string history;
		public string SYSFLTYPE;
		public string HYDCD;               //수계코드
		public string ApplyDate;           //적용일자
		public string FilePath;            //파일 경로
		public string FileName;			   //파일 이름
		public string HISTORY
		{
			get
			{
				
				// This getter never returns null or empty. A blank history becomes a single space.
				if (string.IsNullOrEmpty(history))
					history = " ";

				return history;
			}
			set
			{
				// The value is trimmed, so setting null throws.
				history = value.Trim();
			}
		}

	}
	/// <summary>
	/// 홍수통제소프로그램 실행결과 파일을 업로딩하는 파일 정보를 저장할 때 
	/// 사용되는 구조체입니다.
	/// </summary>
	public struct FldResultData
	{
		string history;
		public string HYDCD;               //수계코드
		public string TIMEUNIT;            //RUN타임스텝
		public string StartDate;          //실행시작일시
		public string FilePath;            //파일 경로
		public string TOTHR;               //총계산시간
		public string PRETIME;			   //선행기간
		public string HISTORY
		{
			get
			{

				// Same rule as FldFileData.HISTORY: a blank history becomes a single space.
				if (string.IsNullOrEmpty(history))
					history = " ";

				return history;
			}
			set
			{
				history = value.Trim();
			}
		}

	}
}
