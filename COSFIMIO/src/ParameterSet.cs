namespace COSFIM.IO
{
    /// <summary>
    ///  OutParamterReader로 읽은 데이터를 표현하는 클래스입니다.
    /// </summary>
    public class ParameterSet
    {
        /// <summary>
        /// Each row holds 8 values, taken from columns 0-4 and 8-10 of a parameter line.
        /// </summary>
        private double[][] parameter;
        /// <summary>
        /// out 파일의 파라미터 정보
        /// </summary>
        public double[][] Parameter
        {
            get { return parameter; }
            set { parameter = value; }
        }

        /// <summary>
        /// One raw token array per result line, with the text left unparsed.
        /// </summary>
        private string[][] result;
        /// <summary>
        /// out 파일의 발전량 정보
        /// </summary>
        public string[][] Result
        {
            get { return result; }
            set { result = value; }
        }

        /// <summary>
        /// The tokens of the TOTAL line with its label removed.
        /// </summary>
        private string[] total;
        /// <summary>
        /// out 파일의 total 정보
        /// </summary>
        public string[] Total
        {
            get { return total; }
            set { total = value; }
        }

    }
}
