namespace DRARODOR.IO
{
    /// <summary>
    /// COSFIM 의 작업 폴더 경로를 제공합니다.
    /// </summary>
    internal static class CosfimPathReference
    {
        /// <summary>
        /// 작업 폴더 (C:\COSFIM\WRKSPACE\, 끝에 "\" 포함) 를 가져옵니다.
        /// </summary>
        public static string WorkSpace
        {
            get { return global::COSFIM.Define.WRKSPACE_PATH; }
        }
    }
}
