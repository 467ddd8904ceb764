using System;

namespace COSFIM.IO
{
    /// <summary>
    /// blc 파일 파싱에 사용됨. 
    /// </summary>
    public class Information
    {
        /// <summary>
        /// Uses the current culture for parsing, so a decimal separator that differs by culture
        /// changes what counts as numeric.
        /// </summary>
        public static bool IsNumeric(string expression)
        {
            Double dblTemp;

            return Double.TryParse(expression, out dblTemp);

        }
    }

}
