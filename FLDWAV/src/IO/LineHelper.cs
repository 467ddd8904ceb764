namespace FLDWAV.IO
{
    /// <summary>
    /// 문자열 배열에서 줄 위치를 찾는 도우미
    /// </summary>
	public class LineHelper
	{
        private LineHelper()
        {
        }

        /// <summary>
        /// 지정한 문자열을 포함하는 첫 줄의 인덱스를 반환합니다. 없으면 -1을 반환합니다.
        /// </summary>
        public static int GetLineIndex( string[] lines, string text )
        {
            for( int i = 0; i < lines.Length; i++ )
            {
                // Ordinal substring match with the current culture rules; the first matching line
                // wins, and an empty text matches line 0.
                if( lines[i].IndexOf( text ) > -1 )
                {
                    return i;
                }
            }
            return -1;
        }
	}
}
